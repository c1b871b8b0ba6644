using Entitas;
using UnityEngine;

/// <summary>The asset with the animation data.</summary>
[Game]
public sealed class AnimationComponent : IComponent {
    public GameObject Asset;
}

/// <summary>The seconds a boost has left.</summary>
public abstract class BoostComponent : IComponent {
    public float Seconds;
}

/// <summary>The bullet boost.</summary>
[Game]
public sealed class BulletBoostComponent : BoostComponent {
}

/// <summary>The shield boost.</summary>
[Game]
public sealed class ShieldBoostComponent : BoostComponent {
}

/// <summary>The lightning boost.</summary>
[Game]
public sealed class LightningBoostComponent : BoostComponent {
}

/// <summary>A bullet.</summary>
[Game]
public sealed class BulletComponent : IComponent {
}

/// <summary>Bullets left and magazine size.</summary>
[Game]
public sealed class BulletCounterComponent : IComponent {
    public int BulletCount;
    public int MagazineSize;
}

/// <summary>What last touched the view.</summary>
[Game]
public sealed class CollisionComponent : IComponent {
    public GameObject Other;
}

/// <summary>The entity is to be destroyed.</summary>
[Game]
public sealed class DestroyedComponent : IComponent {
}

/// <summary>The enemy hangs in the air.</summary>
[Game]
public sealed class ElevationComponent : IComponent {
}

/// <summary>The enemy's view has its animation data.</summary>
[Game]
public sealed class EnemyAnimationAssignedComponent : IComponent {
}

/// <summary>An enemy; holds the shrinking spawn interval.</summary>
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

/// <summary>The enemy is dying.</summary>
[Game]
public sealed class EnemyInPreDeathComponent : IComponent {
}

/// <summary>The id of a scene object or sprite.</summary>
[Game]
public sealed class EntityIdComponent : IComponent {
    public int value;
}

/// <summary>Fall speed in units a second.</summary>
[Game]
public sealed class GravityComponent : IComponent {
    public float Value;
}

/// <summary>Health of the player or a pickup.</summary>
[Game]
public sealed class HealthComponent : IComponent {
    public float Value;
}

/// <summary>The enemy's view is placed.</summary>
[Game]
public sealed class InitialPositionAppliedComponent : IComponent {
}

/// <summary>The enemy's sway has run out.</summary>
[Game]
public sealed class MoveCompleteComponent : IComponent {
}

/// <summary>An enemy's sway: seconds left and direction.</summary>
[Game]
public sealed class MoveComponent : IComponent {
    public float Duration;
    public int Direction;
}

/// <summary>The enemy is paralysed.</summary>
[Game]
public sealed class ParalyzeMovementComponent : IComponent {
}

/// <summary>A pickup's kind.</summary>
[Game]
public sealed class PickupComponent : IComponent {
    public PickupType Type;

    public enum PickupType {
        Bullet,
        Shield,
        Lightning
    }
}

/// <summary>The player's view has its animation data.</summary>
[Game]
public sealed class PlayerAnimationAssignedComponent : IComponent {
}

/// <summary>The player.</summary>
[Game]
public sealed class PlayerComponent : IComponent {
}

/// <summary>Unused.</summary>
[Game]
public sealed class PositionComponent : IComponent {
}

/// <summary>Spin in degrees a second.</summary>
[Game]
public sealed class RotationComponent : IComponent {
    public float Angle;
}

/// <summary>Unused.</summary>
[Game]
public sealed class ScaleComponent : IComponent {
}

/// <summary>A bullet just shot.</summary>
[Game]
public sealed class ShootBulletComponent : IComponent {
}

/// <summary>The id of the Sprite entity the view shows.</summary>
[Game]
public sealed class SpawnEntityId : IComponent {
    public int Id;
}

/// <summary>Where an enemy enters.</summary>
[Game]
public sealed class SpawnPositionComponent : IComponent {
    public Vector2 Value;

    public float X { get { return Value.x; } }
    public float Y { get { return Value.y; } }
}

/// <summary>A sprite shown by id.</summary>
[Game]
public sealed class SpriteComponent : IComponent {
    public Sprite Sprite;
}

/// <summary>Unused.</summary>
[Game]
public sealed class ThrustComponent : IComponent {
}

/// <summary>The entity's GameObject.</summary>
[Game]
public sealed class ViewComponent : IComponent {
    public GameObject Value;
}

/// <summary>The player is alive.</summary>
[Game]
public sealed class BoostStateComponent : IComponent {
}

/// <summary>Enemies spawned.</summary>
[Game]
public sealed class EnemyCounterComponent : IComponent {
    public int Count;
}

/// <summary>The spawn gate: open at 0.</summary>
[Game]
public sealed class EnemyCurrentAmountToSpawnComponent : IComponent {
    public int Amount;
}

/// <summary>A collider that bounds the spawns.</summary>
[Game]
public sealed class HeightComponent : IComponent {
    public Collider2D Value;
}

/// <summary>A text shown.</summary>
[Game]
public sealed class TextComponent : IComponent {
    public string Text;
}
