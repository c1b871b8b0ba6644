/*
 * A central table for the Game context. Each component gets a fixed integer index, and
 * componentNames and componentTypes list names and types in that same index order. GameContext
 * passes TotalComponents and both arrays to its base constructor. GameMatcher builds every matcher
 * from these indices and attaches these names. The indices must stay dense from 0 to
 * TotalComponents minus 1, because entities keep their components in arrays of that size.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public static class GameComponentsLookup {

    /// <summary>
    /// Each value is the component's slot in an entity's component array and its position in both
    /// arrays below. Reordering changes which slot every generated accessor reads.
    /// </summary>
    public const int Animation = 0;
    public const int BulletBoost = 1;
    public const int Bullet = 2;
    public const int BulletCounter = 3;
    public const int Collision = 4;
    public const int Destroyed = 5;
    public const int Elevation = 6;
    public const int EnemyAnimationAssigned = 7;
    public const int Enemy = 8;
    public const int EnemyInPreDeath = 9;
    public const int EntityId = 10;
    public const int Gravity = 11;
    public const int Health = 12;
    public const int InitialPositionApplied = 13;
    public const int LightningBoost = 14;
    public const int MoveComplete = 15;
    public const int Move = 16;
    public const int ParalyzeMovement = 17;
    public const int Pickup = 18;
    public const int PlayerAnimationAssigned = 19;
    public const int Player = 20;
    public const int Position = 21;
    public const int Rotation = 22;
    public const int Scale = 23;
    public const int ShieldBoost = 24;
    public const int ShootBullet = 25;
    public const int SpawnEntityId = 26;
    public const int SpawnPosition = 27;
    public const int Sprite = 28;
    public const int Thrust = 29;
    public const int View = 30;
    /// <summary>
    /// Audio follows View instead of its alphabetical place. Its type below is referenced with the
    /// Dodge namespace.
    /// </summary>
    public const int Audio = 31;
    public const int BoostState = 32;
    public const int EnemyCounter = 33;
    public const int EnemyCurrentAmountToSpawn = 34;
    public const int Height = 35;
    /// <summary>
    /// Text is the highest index, 36, one below TotalComponents.
    /// </summary>
    public const int Text = 36;

    /// <summary>
    /// Must equal the number of entries, 37. Add or remove entries in all three places together.
    /// </summary>
    public const int TotalComponents = 37;

    /// <summary>
    /// Entry i must name the component whose index constant is i. Entitas shows these names in
    /// matcher and debug output.
    /// </summary>
    public static readonly string[] componentNames = {
        "Animation",
        "BulletBoost",
        "Bullet",
        "BulletCounter",
        "Collision",
        "Destroyed",
        "Elevation",
        "EnemyAnimationAssigned",
        "Enemy",
        "EnemyInPreDeath",
        "EntityId",
        "Gravity",
        "Health",
        "InitialPositionApplied",
        "LightningBoost",
        "MoveComplete",
        "Move",
        "ParalyzeMovement",
        "Pickup",
        "PlayerAnimationAssigned",
        "Player",
        "Position",
        "Rotation",
        "Scale",
        "ShieldBoost",
        "ShootBullet",
        "SpawnEntityId",
        "SpawnPosition",
        "Sprite",
        "Thrust",
        "View",
        "Audio",
        "BoostState",
        "EnemyCounter",
        "EnemyCurrentAmountToSpawn",
        "Height",
        "Text"
    };

    /// <summary>
    /// Entry i must be the type whose index constant is i. ContextInfo pairs each type with its
    /// index.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(AnimationComponent),
        typeof(BulletBoostComponent),
        typeof(BulletComponent),
        typeof(BulletCounterComponent),
        typeof(CollisionComponent),
        typeof(DestroyedComponent),
        typeof(ElevationComponent),
        typeof(EnemyAnimationAssignedComponent),
        typeof(EnemyComponent),
        typeof(EnemyInPreDeathComponent),
        typeof(EntityIdComponent),
        typeof(GravityComponent),
        typeof(HealthComponent),
        typeof(InitialPositionAppliedComponent),
        typeof(LightningBoostComponent),
        typeof(MoveCompleteComponent),
        typeof(MoveComponent),
        typeof(ParalyzeMovementComponent),
        typeof(PickupComponent),
        typeof(PlayerAnimationAssignedComponent),
        typeof(PlayerComponent),
        typeof(PositionComponent),
        typeof(RotationComponent),
        typeof(ScaleComponent),
        typeof(ShieldBoostComponent),
        typeof(ShootBulletComponent),
        typeof(SpawnEntityId),
        typeof(SpawnPositionComponent),
        typeof(SpriteComponent),
        typeof(ThrustComponent),
        typeof(ViewComponent),
        typeof(Dodge.AudioComponent),
        typeof(BoostStateComponent),
        typeof(EnemyCounterComponent),
        typeof(EnemyCurrentAmountToSpawnComponent),
        typeof(HeightComponent),
        typeof(TextComponent)
    };
}
