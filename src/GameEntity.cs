/// <summary>Accessors for Game context entities.</summary>
public sealed class GameEntity : Entitas.Entity {

    /// <summary>
    /// Reading this throws in Entitas when the entity lacks Animation, so callers must know the
    /// component is present.
    /// </summary>
    public AnimationComponent animation { get { return (AnimationComponent)GetComponent(GameComponentsLookup.Animation); } }

    /// <summary>
    /// Like every Add method here, it takes a component from the index's pool or creates one, fills
    /// its fields and adds it; Entitas throws if Animation is already present.
    /// </summary>
    public void AddAnimation(UnityEngine.GameObject newAsset) {
        var index = GameComponentsLookup.Animation;
        var component = CreateComponent<AnimationComponent>(index);
        component.Asset = newAsset;
        AddComponent(index, component);
    }

    /// <summary>
    /// True while any BulletBoost is attached; it ignores Seconds, so a boost holding 0 seconds
    /// still counts.
    /// </summary>
    public bool hasBulletBoost { get { return HasComponent(GameComponentsLookup.BulletBoost); } }

    public void AddBulletBoost(float newSeconds) {
        var index = GameComponentsLookup.BulletBoost;
        var component = CreateComponent<BulletBoostComponent>(index);
        component.Seconds = newSeconds;
        AddComponent(index, component);
    }

    /// <summary>
    /// Bullet carries no data, so this one shared instance can serve every entity when the pool is
    /// empty.
    /// </summary>
    private static readonly BulletComponent bulletComponent = new BulletComponent();

    /// <summary>
    /// Setting true adds the Bullet marker and setting false removes it; reading reports whether it
    /// is present.
    /// </summary>
    public bool isBullet {
        get { return HasComponent(GameComponentsLookup.Bullet); }
        set {
            // Comparing with the current value first makes repeated sets harmless; otherwise a
            // second true would throw as a duplicate add and a second false as a missing remove.
            if (value != isBullet) {
                var index = GameComponentsLookup.Bullet;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    // A pooled instance is reused when one exists, otherwise the shared static
                    // one; either works because the marker has no fields to reset.
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : bulletComponent;

                    AddComponent(index, component);
                } else {
                    // Entitas pushes the removed instance back to the pool, which is where the
                    // next true may pop it from.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reading throws when BulletCounter is absent; test hasBulletCounter first.
    /// </summary>
    public BulletCounterComponent bulletCounter { get { return (BulletCounterComponent)GetComponent(GameComponentsLookup.BulletCounter); } }
    public bool hasBulletCounter { get { return HasComponent(GameComponentsLookup.BulletCounter); } }

    /// <summary>
    /// Both values are stored as given, with no check that BulletCount stays between 0 and
    /// MagazineSize.
    /// </summary>
    public void AddBulletCounter(int newBulletCount, int newMagazineSize) {
        var index = GameComponentsLookup.BulletCounter;
        var component = CreateComponent<BulletCounterComponent>(index);
        component.BulletCount = newBulletCount;
        component.MagazineSize = newMagazineSize;
        AddComponent(index, component);
    }

    /// <summary>
    /// Works whether or not BulletCounter is present: it adds when missing, otherwise swaps in the
    /// new component and pools the old one, and groups and collectors see a replacement.
    /// </summary>
    public void ReplaceBulletCounter(int newBulletCount, int newMagazineSize) {
        var index = GameComponentsLookup.BulletCounter;
        var component = CreateComponent<BulletCounterComponent>(index);
        component.BulletCount = newBulletCount;
        component.MagazineSize = newMagazineSize;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Other is the GameObject recorded by the most recent ReplaceCollision call.
    /// </summary>
    public CollisionComponent collision { get { return (CollisionComponent)GetComponent(GameComponentsLookup.Collision); } }
    public bool hasCollision { get { return HasComponent(GameComponentsLookup.Collision); } }

    /// <summary>
    /// Replace rather than Add, so a second contact before removal just overwrites Other instead of
    /// throwing.
    /// </summary>
    public void ReplaceCollision(UnityEngine.GameObject newOther) {
        var index = GameComponentsLookup.Collision;
        var component = CreateComponent<CollisionComponent>(index);
        component.Other = newOther;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Entitas throws if no Collision is present, so call this only while hasCollision is true.
    /// </summary>
    public void RemoveCollision() {
        RemoveComponent(GameComponentsLookup.Collision);
    }

    /// <summary>
    /// Shared data-less instance for the Destroyed marker, used when its pool is empty.
    /// </summary>
    private static readonly DestroyedComponent destroyedComponent = new DestroyedComponent();

    /// <summary>
    /// Setting isDestroyed true twice adds the marker once; the value check turns the second set
    /// into a no-op.
    /// </summary>
    public bool isDestroyed {
        get { return HasComponent(GameComponentsLookup.Destroyed); }
        set {
            if (value != isDestroyed) {
                var index = GameComponentsLookup.Destroyed;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : destroyedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared instance for the Elevation marker, used when its pool is empty.
    /// </summary>
    private static readonly ElevationComponent elevationComponent = new ElevationComponent();

    /// <summary>
    /// Same add-on-true, remove-on-false rule as the other markers; unchanged values do nothing.
    /// </summary>
    public bool isElevation {
        get { return HasComponent(GameComponentsLookup.Elevation); }
        set {
            if (value != isElevation) {
                var index = GameComponentsLookup.Elevation;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : elevationComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared instance for the EnemyAnimationAssigned marker.
    /// </summary>
    private static readonly EnemyAnimationAssignedComponent enemyAnimationAssignedComponent = new EnemyAnimationAssignedComponent();

    /// <summary>
    /// Toggling this to its current value never touches the component, so systems reacting to its
    /// addition fire only on a false-to-true change.
    /// </summary>
    public bool isEnemyAnimationAssigned {
        get { return HasComponent(GameComponentsLookup.EnemyAnimationAssigned); }
        set {
            if (value != isEnemyAnimationAssigned) {
                var index = GameComponentsLookup.EnemyAnimationAssigned;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : enemyAnimationAssignedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reports whether Enemy is attached; the component is fetched by index, not by type.
    /// </summary>
    public bool hasEnemy { get { return HasComponent(GameComponentsLookup.Enemy); } }

    /// <summary>
    /// Enemy is added through CreateComponent, not as a shared flag instance, so each enemy gets
    /// its own pooled EnemyComponent; a second call throws.
    /// </summary>
    public void AddEnemy() {
        var index = GameComponentsLookup.Enemy;
        var component = CreateComponent<EnemyComponent>(index);
        AddComponent(index, component);
    }

    /// <summary>
    /// Shared instance for the EnemyInPreDeath marker.
    /// </summary>
    private static readonly EnemyInPreDeathComponent enemyInPreDeathComponent = new EnemyInPreDeathComponent();

    /// <summary>
    /// Follows the same add-once, remove-once rule as the other flags.
    /// </summary>
    public bool isEnemyInPreDeath {
        get { return HasComponent(GameComponentsLookup.EnemyInPreDeath); }
        set {
            if (value != isEnemyInPreDeath) {
                var index = GameComponentsLookup.EnemyInPreDeath;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : enemyInPreDeathComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// value is read without a guard; hasEntityId tells whether it may be read.
    /// </summary>
    public EntityIdComponent entityId { get { return (EntityIdComponent)GetComponent(GameComponentsLookup.EntityId); } }
    public bool hasEntityId { get { return HasComponent(GameComponentsLookup.EntityId); } }

    /// <summary>
    /// Throws if the entity already has an id, so an id is given once; changing it means removing
    /// the component first.
    /// </summary>
    public void AddEntityId(int newValue) {
        var index = GameComponentsLookup.EntityId;
        var component = CreateComponent<EntityIdComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// No presence test sits next to this accessor, so gravity may be read only on entities known
    /// to carry Gravity.
    /// </summary>
    public GravityComponent gravity { get { return (GravityComponent)GetComponent(GameComponentsLookup.Gravity); } }

    /// <summary>
    /// Adds Gravity with the given value; throws if the entity already has one.
    /// </summary>
    public void AddGravity(float newValue) {
        var index = GameComponentsLookup.Gravity;
        var component = CreateComponent<GravityComponent>(index);
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds Gravity if missing or replaces the existing one, so it is safe to call every frame with
    /// a new value.
    /// </summary>
    public void ReplaceGravity(float newValue) {
        var index = GameComponentsLookup.Gravity;
        var component = CreateComponent<GravityComponent>(index);
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas when Gravity is absent.
    /// </summary>
    public void RemoveGravity() {
        RemoveComponent(GameComponentsLookup.Gravity);
    }

    /// <summary>
    /// Reading throws when Health is absent; the value is a float with no range enforced here.
    /// </summary>
    public HealthComponent health { get { return (HealthComponent)GetComponent(GameComponentsLookup.Health); } }

    /// <summary>
    /// Sets the starting health once; a second AddHealth throws.
    /// </summary>
    public void AddHealth(float newValue) {
        var index = GameComponentsLookup.Health;
        var component = CreateComponent<HealthComponent>(index);
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Each change goes through a new component, so code holding the old health instance keeps
    /// seeing a stale value once it is pooled.
    /// </summary>
    public void ReplaceHealth(float newValue) {
        var index = GameComponentsLookup.Health;
        var component = CreateComponent<HealthComponent>(index);
        component.Value = newValue;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// The component has no fields; its presence alone carries the meaning, and adding it twice
    /// throws.
    /// </summary>
    public void AddInitialPositionApplied() {
        var index = GameComponentsLookup.InitialPositionApplied;
        var component = CreateComponent<InitialPositionAppliedComponent>(index);
        AddComponent(index, component);
    }

    /// <summary>
    /// Stores Seconds as given; there is no presence test or replace method for LightningBoost
    /// here.
    /// </summary>
    public void AddLightningBoost(float newSeconds) {
        var index = GameComponentsLookup.LightningBoost;
        var component = CreateComponent<LightningBoostComponent>(index);
        component.Seconds = newSeconds;
        AddComponent(index, component);
    }

    /// <summary>
    /// Shared instance for the MoveComplete marker.
    /// </summary>
    private static readonly MoveCompleteComponent moveCompleteComponent = new MoveCompleteComponent();

    /// <summary>
    /// SwitchMoveDurationSystem collects on this flag being added and sets it back to false, so
    /// each true here causes one direction switch.
    /// </summary>
    public bool isMoveComplete {
        get { return HasComponent(GameComponentsLookup.MoveComplete); }
        set {
            if (value != isMoveComplete) {
                var index = GameComponentsLookup.MoveComplete;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : moveCompleteComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Duration is a float and Direction an int; SwitchMoveDurationSystem negates Direction, so 1
    /// flips to -1.
    /// </summary>
    public MoveComponent move { get { return (MoveComponent)GetComponent(GameComponentsLookup.Move); } }

    /// <summary>
    /// Adds both fields at once; throws if Move is already present, after which ReplaceMove must be
    /// used.
    /// </summary>
    public void AddMove(float newDuration, int newDirection) {
        var index = GameComponentsLookup.Move;
        var component = CreateComponent<MoveComponent>(index);
        component.Duration = newDuration;
        component.Direction = newDirection;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replaces the whole component, so changing one field still needs the other passed in, as
    /// SwitchMoveDurationSystem does with its new duration and flipped direction.
    /// </summary>
    public void ReplaceMove(float newDuration, int newDirection) {
        var index = GameComponentsLookup.Move;
        var component = CreateComponent<MoveComponent>(index);
        component.Duration = newDuration;
        component.Direction = newDirection;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Shared instance for the ParalyzeMovement marker.
    /// </summary>
    private static readonly ParalyzeMovementComponent paralyzeMovementComponent = new ParalyzeMovementComponent();

    /// <summary>
    /// Same toggle rule as the other markers; a false set on an entity without the marker does
    /// nothing.
    /// </summary>
    public bool isParalyzeMovement {
        get { return HasComponent(GameComponentsLookup.ParalyzeMovement); }
        set {
            if (value != isParalyzeMovement) {
                var index = GameComponentsLookup.ParalyzeMovement;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : paralyzeMovementComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reading throws when Pickup is absent; check hasPickup first.
    /// </summary>
    public PickupComponent pickup { get { return (PickupComponent)GetComponent(GameComponentsLookup.Pickup); } }
    public bool hasPickup { get { return HasComponent(GameComponentsLookup.Pickup); } }

    /// <summary>
    /// Stores a PickupComponent.PickupType value as given; throws if the entity already has a
    /// Pickup.
    /// </summary>
    public void AddPickup(PickupComponent.PickupType newType) {
        var index = GameComponentsLookup.Pickup;
        var component = CreateComponent<PickupComponent>(index);
        component.Type = newType;
        AddComponent(index, component);
    }

    /// <summary>
    /// Shared instance for the PlayerAnimationAssigned marker.
    /// </summary>
    private static readonly PlayerAnimationAssignedComponent playerAnimationAssignedComponent = new PlayerAnimationAssignedComponent();

    /// <summary>
    /// Only changes to the value add or remove the marker.
    /// </summary>
    public bool isPlayerAnimationAssigned {
        get { return HasComponent(GameComponentsLookup.PlayerAnimationAssigned); }
        set {
            if (value != isPlayerAnimationAssigned) {
                var index = GameComponentsLookup.PlayerAnimationAssigned;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : playerAnimationAssignedComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Shared instance for the Player marker, reused by every entity flagged as player while the
    /// pool is empty.
    /// </summary>
    private static readonly PlayerComponent playerComponent = new PlayerComponent();

    /// <summary>
    /// Setting true on an entity that is already a player does nothing, so no duplicate-add
    /// exception is raised.
    /// </summary>
    public bool isPlayer {
        get { return HasComponent(GameComponentsLookup.Player); }
        set {
            if (value != isPlayer) {
                var index = GameComponentsLookup.Player;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : playerComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// Reading throws when Rotation is absent.
    /// </summary>
    public RotationComponent rotation { get { return (RotationComponent)GetComponent(GameComponentsLookup.Rotation); } }

    /// <summary>
    /// Angle is stored as given; no unit or range is applied here.
    /// </summary>
    public void AddRotation(float newAngle) {
        var index = GameComponentsLookup.Rotation;
        var component = CreateComponent<RotationComponent>(index);
        component.Angle = newAngle;
        AddComponent(index, component);
    }

    /// <summary>
    /// True while a ShieldBoost is attached, whatever its Seconds.
    /// </summary>
    public bool hasShieldBoost { get { return HasComponent(GameComponentsLookup.ShieldBoost); } }

    /// <summary>
    /// Adds ShieldBoost with its Seconds; throws if one is already present.
    /// </summary>
    public void AddShieldBoost(float newSeconds) {
        var index = GameComponentsLookup.ShieldBoost;
        var component = CreateComponent<ShieldBoostComponent>(index);
        component.Seconds = newSeconds;
        AddComponent(index, component);
    }

    /// <summary>
    /// Shared instance for the ShootBullet marker.
    /// </summary>
    private static readonly ShootBulletComponent shootBulletComponent = new ShootBulletComponent();

    /// <summary>
    /// Same toggle rule; set false to remove the marker before it can be set true again.
    /// </summary>
    public bool isShootBullet {
        get { return HasComponent(GameComponentsLookup.ShootBullet); }
        set {
            if (value != isShootBullet) {
                var index = GameComponentsLookup.ShootBullet;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shootBulletComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The component type is named SpawnEntityId with no Component suffix and sits at the
    /// SpawnEntityId index.
    /// </summary>
    public SpawnEntityId spawnEntityId { get { return (SpawnEntityId)GetComponent(GameComponentsLookup.SpawnEntityId); } }
    public bool hasSpawnEntityId { get { return HasComponent(GameComponentsLookup.SpawnEntityId); } }

    /// <summary>
    /// Throws if SpawnEntityId is already present, so the id is assigned once.
    /// </summary>
    public void AddSpawnEntityId(int newId) {
        var index = GameComponentsLookup.SpawnEntityId;
        var component = CreateComponent<SpawnEntityId>(index);
        component.Id = newId;
        AddComponent(index, component);
    }

    /// <summary>
    /// Reading throws when SpawnPosition is absent.
    /// </summary>
    public SpawnPositionComponent spawnPosition { get { return (SpawnPositionComponent)GetComponent(GameComponentsLookup.SpawnPosition); } }

    /// <summary>
    /// Vector2 is a value type, so the stored position is a copy; later changes to the caller's
    /// variable do not move it.
    /// </summary>
    public void AddSpawnPosition(UnityEngine.Vector2 newValue) {
        var index = GameComponentsLookup.SpawnPosition;
        var component = CreateComponent<SpawnPositionComponent>(index);
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Reading throws when Sprite is absent.
    /// </summary>
    public SpriteComponent sprite { get { return (SpriteComponent)GetComponent(GameComponentsLookup.Sprite); } }

    /// <summary>
    /// Stores the Sprite reference as given; throws if a Sprite is already present.
    /// </summary>
    public void AddSprite(UnityEngine.Sprite newSprite) {
        var index = GameComponentsLookup.Sprite;
        var component = CreateComponent<SpriteComponent>(index);
        component.Sprite = newSprite;
        AddComponent(index, component);
    }

    /// <summary>
    /// ShowTimerSystem reads view.Value and looks up a TextBehaviour on it, so label entities need
    /// a view GameObject carrying that behaviour.
    /// </summary>
    public ViewComponent view { get { return (ViewComponent)GetComponent(GameComponentsLookup.View); } }
    public bool hasView { get { return HasComponent(GameComponentsLookup.View); } }

    /// <summary>
    /// Throws if a View already exists, so each entity is bound to one GameObject through this
    /// method.
    /// </summary>
    public void AddView(UnityEngine.GameObject newValue) {
        var index = GameComponentsLookup.View;
        var component = CreateComponent<ViewComponent>(index);
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Qualified as Dodge.AudioComponent to pick the type in the Dodge namespace.
    /// </summary>
    public Dodge.AudioComponent audio { get { return (Dodge.AudioComponent)GetComponent(GameComponentsLookup.Audio); } }
    public bool hasAudio { get { return HasComponent(GameComponentsLookup.Audio); } }

    /// <summary>
    /// Stores the GameObject reference; throws if Audio is already present.
    /// </summary>
    public void AddAudio(UnityEngine.GameObject newAsset) {
        var index = GameComponentsLookup.Audio;
        var component = CreateComponent<Dodge.AudioComponent>(index);
        component.Asset = newAsset;
        AddComponent(index, component);
    }

    /// <summary>
    /// True while BoostState is attached.
    /// </summary>
    public bool hasBoostState { get { return HasComponent(GameComponentsLookup.BoostState); } }

    /// <summary>
    /// BoostState has no fields, yet it is added through CreateComponent rather than as a flag; a
    /// second add throws.
    /// </summary>
    public void AddBoostState() {
        var index = GameComponentsLookup.BoostState;
        var component = CreateComponent<BoostStateComponent>(index);
        AddComponent(index, component);
    }

    /// <summary>
    /// Throws in Entitas when BoostState is absent, so pair it with hasBoostState.
    /// </summary>
    public void RemoveBoostState() {
        RemoveComponent(GameComponentsLookup.BoostState);
    }

    /// <summary>
    /// Reading throws when EnemyCounter is absent.
    /// </summary>
    public EnemyCounterComponent enemyCounter { get { return (EnemyCounterComponent)GetComponent(GameComponentsLookup.EnemyCounter); } }
    public bool hasEnemyCounter { get { return HasComponent(GameComponentsLookup.EnemyCounter); } }

    /// <summary>
    /// Adds the counter with a starting count; throws if one is already present.
    /// </summary>
    public void AddEnemyCounter(int newCount) {
        var index = GameComponentsLookup.EnemyCounter;
        var component = CreateComponent<EnemyCounterComponent>(index);
        component.Count = newCount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds the counter if it is missing or replaces it, so repeated updates of the count go
    /// through here.
    /// </summary>
    public void ReplaceEnemyCounter(int newCount) {
        var index = GameComponentsLookup.EnemyCounter;
        var component = CreateComponent<EnemyCounterComponent>(index);
        component.Count = newCount;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Reading throws when EnemyCurrentAmountToSpawn is absent.
    /// </summary>
    public EnemyCurrentAmountToSpawnComponent enemyCurrentAmountToSpawn { get { return (EnemyCurrentAmountToSpawnComponent)GetComponent(GameComponentsLookup.EnemyCurrentAmountToSpawn); } }

    /// <summary>
    /// Adds the amount once; later changes go through the Replace method.
    /// </summary>
    public void AddEnemyCurrentAmountToSpawn(int newAmount) {
        var index = GameComponentsLookup.EnemyCurrentAmountToSpawn;
        var component = CreateComponent<EnemyCurrentAmountToSpawnComponent>(index);
        component.Amount = newAmount;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds or replaces, so groups on this component see every new amount as a replacement.
    /// </summary>
    public void ReplaceEnemyCurrentAmountToSpawn(int newAmount) {
        var index = GameComponentsLookup.EnemyCurrentAmountToSpawn;
        var component = CreateComponent<EnemyCurrentAmountToSpawnComponent>(index);
        component.Amount = newAmount;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Reading throws when Height is absent.
    /// </summary>
    public HeightComponent height { get { return (HeightComponent)GetComponent(GameComponentsLookup.Height); } }

    /// <summary>
    /// Stores the Collider2D reference itself; no height is computed from it here.
    /// </summary>
    public void AddHeight(UnityEngine.Collider2D newValue) {
        var index = GameComponentsLookup.Height;
        var component = CreateComponent<HeightComponent>(index);
        component.Value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// ShowTimerSystem's group requires Text, so every label it updates already has this component.
    /// </summary>
    public TextComponent text { get { return (TextComponent)GetComponent(GameComponentsLookup.Text); } }
    public bool hasText { get { return HasComponent(GameComponentsLookup.Text); } }

    /// <summary>
    /// Throws if Text is already present; labels are created with it once.
    /// </summary>
    public void AddText(string newText) {
        var index = GameComponentsLookup.Text;
        var component = CreateComponent<TextComponent>(index);
        component.Text = newText;
        AddComponent(index, component);
    }

    /// <summary>
    /// ShowTimerSystem calls this on each clock change; Replace is needed because labels already
    /// carry Text, where Add would throw.
    /// </summary>
    public void ReplaceText(string newText) {
        var index = GameComponentsLookup.Text;
        var component = CreateComponent<TextComponent>(index);
        component.Text = newText;
        ReplaceComponent(index, component);
    }
}
