using Entitas;
using UnityEngine;

/// <summary>The asset GameObject that holds the enemy and player animation data.</summary>
[Game]
public sealed class AnimationComponent : IComponent {
    public GameObject Asset;
}

/// <summary>The seconds a boost has left; the boost components share it.</summary>
public abstract class BoostComponent : IComponent {
    public float Seconds;
}

/// <summary>Shots cost no bullet while it lasts.</summary>
[Game]
public sealed class BulletBoostComponent : BoostComponent {
}

/// <summary>Enemies that touch the player are destroyed while it lasts.</summary>
[Game]
public sealed class ShieldBoostComponent : BoostComponent {
}

/// <summary>Enemies are paralysed and the player is faster while it lasts.</summary>
[Game]
public sealed class LightningBoostComponent : BoostComponent {
}

/// <summary>Marks a bullet.</summary>
[Game]
public sealed class BulletComponent : IComponent {
}

/// <summary>The bullets left and the size of the magazine.</summary>
[Game]
public sealed class BulletCounterComponent : IComponent {
    public int BulletCount;
    public int MagazineSize;
}

/// <summary>The last GameObject that touched this entity's view.</summary>
[Game]
public sealed class CollisionComponent : IComponent {
    public GameObject Other;
}

/// <summary>Marks an entity to be destroyed, its view sent back to the pool.</summary>
[Game]
public sealed class DestroyedComponent : IComponent {
}

/// <summary>Marks an enemy that hangs in the air.</summary>
[Game]
public sealed class ElevationComponent : IComponent {
}

/// <summary>Marks an enemy whose view has its death animation data.</summary>
[Game]
public sealed class EnemyAnimationAssignedComponent : IComponent {
}

/// <summary>Marks an enemy, and holds the spawn interval that shortens as the game goes on.</summary>
[Game]
public sealed class EnemyComponent : IComponent {
    static float spawnTimeInterval = Dodge.GameParameters.schema.World.Spawns.SpawnTimeInterval;

    public static float GetCurrentSpawnTimeInterval() {
        return spawnTimeInterval;
    }

    public static void SetNewSpawnTimeInterval() {
        spawnTimeInterval -= Dodge.GameParameters.schema.World.Spawns.SpawnTimeIntervalStep;
    }
}

/// <summary>Marks an enemy that plays its death animation.</summary>
[Game]
public sealed class EnemyInPreDeathComponent : IComponent {
}

/// <summary>The id that links an entity to a scene object or sprite.</summary>
[Game]
public sealed class EntityIdComponent : IComponent {
    public int value;
}

/// <summary>How fast the view falls, in units a second.</summary>
[Game]
public sealed class GravityComponent : IComponent {
    public float Value;
}

/// <summary>Health of the player, or of a pickup until it is collected.</summary>
[Game]
public sealed class HealthComponent : IComponent {
    public float Value;
}

/// <summary>Marks an enemy whose view has been placed at its spawn position.</summary>
[Game]
public sealed class InitialPositionAppliedComponent : IComponent {
}

/// <summary>Marks an enemy whose sway has run its duration.</summary>
[Game]
public sealed class MoveCompleteComponent : IComponent {
}

/// <summary>The sideways sway of an enemy: seconds left and direction.</summary>
[Game]
public sealed class MoveComponent : IComponent {
    public float Duration;
    public int Direction;
}

/// <summary>Marks an enemy held still by the lightning boost.</summary>
[Game]
public sealed class ParalyzeMovementComponent : IComponent {
}

/// <summary>The kind of a pickup in the world.</summary>
[Game]
public sealed class PickupComponent : IComponent {
    public PickupType Type;

    public enum PickupType {
        Bullet,
        Shield,
        Lightning
    }
}

/// <summary>Marks the player whose view has its animation data.</summary>
[Game]
public sealed class PlayerAnimationAssignedComponent : IComponent {
}

/// <summary>Marks the player.</summary>
[Game]
public sealed class PlayerComponent : IComponent {
}

/// <summary>Listed in the lookup; no system uses it.</summary>
[Game]
public sealed class PositionComponent : IComponent {
}

/// <summary>How fast an enemy spins, in degrees a second.</summary>
[Game]
public sealed class RotationComponent : IComponent {
    public float Angle;
}

/// <summary>Listed in the lookup; no system uses it.</summary>
[Game]
public sealed class ScaleComponent : IComponent {
}

/// <summary>Marks a bullet that has just been shot.</summary>
[Game]
public sealed class ShootBulletComponent : IComponent {
}

/// <summary>The id of the Sprite entity whose sprite and text the view shows.</summary>
[Game]
public sealed class SpawnEntityId : IComponent {
    public int Id;
}

/// <summary>Where an enemy enters the screen.</summary>
[Game]
public sealed class SpawnPositionComponent : IComponent {
    public Vector2 Value;

    public float X { get { return Value.x; } }
    public float Y { get { return Value.y; } }
}

/// <summary>A sprite that views show by id.</summary>
[Game]
public sealed class SpriteComponent : IComponent {
    public Sprite Sprite;
}

/// <summary>Listed in the lookup; no system uses it.</summary>
[Game]
public sealed class ThrustComponent : IComponent {
}

/// <summary>The GameObject that shows the entity.</summary>
[Game]
public sealed class ViewComponent : IComponent {
    public GameObject Value;
}

/// <summary>Held by the player while it is alive.</summary>
[Game]
public sealed class BoostStateComponent : IComponent {
}

/// <summary>How many enemies have spawned.</summary>
[Game]
public sealed class EnemyCounterComponent : IComponent {
    public int Count;
}

/// <summary>The spawn gate: enemies spawn only while it is 0.</summary>
[Game]
public sealed class EnemyCurrentAmountToSpawnComponent : IComponent {
    public int Amount;
}

/// <summary>A side collider that bounds where enemies spawn.</summary>
[Game]
public sealed class HeightComponent : IComponent {
    public Collider2D Value;
}

/// <summary>A text that a view shows.</summary>
[Game]
public sealed class TextComponent : IComponent {
    public string Text;
}
