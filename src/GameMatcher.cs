/*
 * Cached matchers for every Game component. Each property builds an AllOf matcher on its component
 * index the first time it is read. It attaches the component names so matcher output shows names
 * instead of numbers, and returns that same instance on every later read. Because the instance is
 * reused, every GetGroup or CreateCollector call with the same property uses one matcher object.
 * The AllOf and AnyOf helpers combine single matchers or raw indices into compound matchers, which
 * callers extend with NoneOf.
 */
using Entitas.CodeGeneration.Attributes;


/// <summary>
/// Only static members are used; the cached matchers are shared by every GameContext instance.
/// </summary>
public sealed class GameMatcher {

    /// <summary>
    /// Backing caches, all null until the matching property is first read. The fill is not
    /// synchronized.
    /// </summary>
    static Entitas.IMatcher<GameEntity> _matcherAnimation;
    static Entitas.IMatcher<GameEntity> _matcherBulletBoost;
    static Entitas.IMatcher<GameEntity> _matcherBullet;
    static Entitas.IMatcher<GameEntity> _matcherBulletCounter;
    static Entitas.IMatcher<GameEntity> _matcherCollision;
    static Entitas.IMatcher<GameEntity> _matcherDestroyed;
    static Entitas.IMatcher<GameEntity> _matcherElevation;
    static Entitas.IMatcher<GameEntity> _matcherEnemyAnimationAssigned;
    static Entitas.IMatcher<GameEntity> _matcherEnemy;
    static Entitas.IMatcher<GameEntity> _matcherEnemyInPreDeath;
    static Entitas.IMatcher<GameEntity> _matcherEntityId;
    static Entitas.IMatcher<GameEntity> _matcherGravity;
    static Entitas.IMatcher<GameEntity> _matcherHealth;
    static Entitas.IMatcher<GameEntity> _matcherInitialPositionApplied;
    static Entitas.IMatcher<GameEntity> _matcherLightningBoost;
    static Entitas.IMatcher<GameEntity> _matcherMoveComplete;
    static Entitas.IMatcher<GameEntity> _matcherMove;
    static Entitas.IMatcher<GameEntity> _matcherParalyzeMovement;
    static Entitas.IMatcher<GameEntity> _matcherPickup;
    static Entitas.IMatcher<GameEntity> _matcherPlayerAnimationAssigned;
    static Entitas.IMatcher<GameEntity> _matcherPlayer;
    static Entitas.IMatcher<GameEntity> _matcherPosition;
    static Entitas.IMatcher<GameEntity> _matcherRotation;
    static Entitas.IMatcher<GameEntity> _matcherScale;
    static Entitas.IMatcher<GameEntity> _matcherShieldBoost;
    static Entitas.IMatcher<GameEntity> _matcherShootBullet;
    static Entitas.IMatcher<GameEntity> _matcherSpawnEntityId;
    static Entitas.IMatcher<GameEntity> _matcherSpawnPosition;
    static Entitas.IMatcher<GameEntity> _matcherSprite;
    static Entitas.IMatcher<GameEntity> _matcherThrust;
    static Entitas.IMatcher<GameEntity> _matcherView;
    static Entitas.IMatcher<GameEntity> _matcherAudio;
    static Entitas.IMatcher<GameEntity> _matcherBoostState;
    static Entitas.IMatcher<GameEntity> _matcherEnemyCounter;
    static Entitas.IMatcher<GameEntity> _matcherEnemyCurrentAmountToSpawn;
    static Entitas.IMatcher<GameEntity> _matcherHeight;
    static Entitas.IMatcher<GameEntity> _matcherText;

    /// <summary>
    /// Both animation assigner systems group on this matcher and take its single entity as the
    /// shared animation asset.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Animation {
        get {
            if (_matcherAnimation == null) {
                // The cast exposes the concrete Matcher class, whose componentNames field the
                // interface returned by AllOf does not expose.
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Animation);
                // The names only change how the matcher prints; matching itself uses the index.
                matcher.componentNames = GameComponentsLookup.componentNames;
                // Stored so that later reads return this instance instead of building a new one.
                _matcherAnimation = matcher;
            }

            return _matcherAnimation;
        }
    }

    /// <summary>
    /// Built on index 1 and cached in the same way as Animation.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BulletBoost {
        get {
            if (_matcherBulletBoost == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BulletBoost);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBulletBoost = matcher;
            }

            return _matcherBulletBoost;
        }
    }

    /// <summary>
    /// Built on index 2, with the names attached on first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Bullet {
        get {
            if (_matcherBullet == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Bullet);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBullet = matcher;
            }

            return _matcherBullet;
        }
    }

    /// <summary>
    /// GameContext.bulletCounterEntity groups on this matcher and expects at most one match.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BulletCounter {
        get {
            if (_matcherBulletCounter == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BulletCounter);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBulletCounter = matcher;
            }

            return _matcherBulletCounter;
        }
    }

    /// <summary>
    /// Built on index 4 and cached after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Collision {
        get {
            if (_matcherCollision == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Collision);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherCollision = matcher;
            }

            return _matcherCollision;
        }
    }

    /// <summary>
    /// Built on index 5; the instance is reused on every later read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Destroyed {
        get {
            if (_matcherDestroyed == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Destroyed);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherDestroyed = matcher;
            }

            return _matcherDestroyed;
        }
    }

    /// <summary>
    /// Built on index 6 and cached after first use.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Elevation {
        get {
            if (_matcherElevation == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Elevation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherElevation = matcher;
            }

            return _matcherElevation;
        }
    }

    /// <summary>
    /// Used in NoneOf by EnemyAnimationAssignerSystem, so enemies flagged with this component drop
    /// out of its trigger.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EnemyAnimationAssigned {
        get {
            if (_matcherEnemyAnimationAssigned == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.EnemyAnimationAssigned);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEnemyAnimationAssigned = matcher;
            }

            return _matcherEnemyAnimationAssigned;
        }
    }

    /// <summary>
    /// Combined with View in the triggers of the enemy animation assigner and PositionEnemySystem.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Enemy {
        get {
            if (_matcherEnemy == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Enemy);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEnemy = matcher;
            }

            return _matcherEnemy;
        }
    }

    /// <summary>
    /// Built on index 9 and cached after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EnemyInPreDeath {
        get {
            if (_matcherEnemyInPreDeath == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.EnemyInPreDeath);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEnemyInPreDeath = matcher;
            }

            return _matcherEnemyInPreDeath;
        }
    }

    /// <summary>
    /// Built on index 10. CreateEnemySystem and SetInitialSpritesSystem read EntityId through the
    /// entity, not through this matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EntityId {
        get {
            if (_matcherEntityId == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.EntityId);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEntityId = matcher;
            }

            return _matcherEntityId;
        }
    }

    /// <summary>
    /// Built on index 11 and cached after first use.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Gravity {
        get {
            if (_matcherGravity == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Gravity);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherGravity = matcher;
            }

            return _matcherGravity;
        }
    }

    /// <summary>
    /// Built on index 12; later reads return the cached instance.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Health {
        get {
            if (_matcherHealth == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Health);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHealth = matcher;
            }

            return _matcherHealth;
        }
    }

    /// <summary>
    /// A NoneOf term in PositionEnemySystem's trigger, so enemies that have already been positioned
    /// are not collected again.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> InitialPositionApplied {
        get {
            if (_matcherInitialPositionApplied == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.InitialPositionApplied);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherInitialPositionApplied = matcher;
            }

            return _matcherInitialPositionApplied;
        }
    }

    /// <summary>
    /// CreateEnemySystem checks only the size of this group; any member switches new enemies to the
    /// lightning id.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> LightningBoost {
        get {
            if (_matcherLightningBoost == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.LightningBoost);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherLightningBoost = matcher;
            }

            return _matcherLightningBoost;
        }
    }

    /// <summary>
    /// Built on index 15 and cached after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MoveComplete {
        get {
            if (_matcherMoveComplete == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MoveComplete);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMoveComplete = matcher;
            }

            return _matcherMoveComplete;
        }
    }

    /// <summary>
    /// Built on index 16 and cached after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Move {
        get {
            if (_matcherMove == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Move);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherMove = matcher;
            }

            return _matcherMove;
        }
    }

    /// <summary>
    /// Built on index 17, with names attached when first created.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ParalyzeMovement {
        get {
            if (_matcherParalyzeMovement == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ParalyzeMovement);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherParalyzeMovement = matcher;
            }

            return _matcherParalyzeMovement;
        }
    }

    /// <summary>
    /// Built on index 18 and cached after first use.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Pickup {
        get {
            if (_matcherPickup == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Pickup);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPickup = matcher;
            }

            return _matcherPickup;
        }
    }

    /// <summary>
    /// Used in NoneOf by PlayerAnimationAssignerSystem, so the flagged player leaves its trigger.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> PlayerAnimationAssigned {
        get {
            if (_matcherPlayerAnimationAssigned == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.PlayerAnimationAssigned);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPlayerAnimationAssigned = matcher;
            }

            return _matcherPlayerAnimationAssigned;
        }
    }

    /// <summary>
    /// ExitSystem iterates this group, while GameContext.playerEntity takes its single entity and
    /// throws if there are two players.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Player {
        get {
            if (_matcherPlayer == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Player);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPlayer = matcher;
            }

            return _matcherPlayer;
        }
    }

    /// <summary>
    /// Built on index 21 and cached after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Position {
        get {
            if (_matcherPosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Position);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherPosition = matcher;
            }

            return _matcherPosition;
        }
    }

    /// <summary>
    /// Built on index 22. PositionEnemySystem reads the rotation through the entity rather than
    /// through this matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Rotation {
        get {
            if (_matcherRotation == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Rotation);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherRotation = matcher;
            }

            return _matcherRotation;
        }
    }

    /// <summary>
    /// Built on index 23 and cached after first use.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Scale {
        get {
            if (_matcherScale == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Scale);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherScale = matcher;
            }

            return _matcherScale;
        }
    }

    /// <summary>
    /// Built on index 24 and cached after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShieldBoost {
        get {
            if (_matcherShieldBoost == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShieldBoost);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShieldBoost = matcher;
            }

            return _matcherShieldBoost;
        }
    }

    /// <summary>
    /// Built on index 25 and cached after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ShootBullet {
        get {
            if (_matcherShootBullet == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ShootBullet);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherShootBullet = matcher;
            }

            return _matcherShootBullet;
        }
    }

    /// <summary>
    /// The sole trigger of SetInitialSpritesSystem. Adding or replacing SpawnEntityId on an entity
    /// queues it for sprite setup.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SpawnEntityId {
        get {
            if (_matcherSpawnEntityId == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SpawnEntityId);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSpawnEntityId = matcher;
            }

            return _matcherSpawnEntityId;
        }
    }

    /// <summary>
    /// Built on index 27. PositionEnemySystem reads the spawn coordinates through the entity.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SpawnPosition {
        get {
            if (_matcherSpawnPosition == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SpawnPosition);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSpawnPosition = matcher;
            }

            return _matcherSpawnPosition;
        }
    }

    /// <summary>
    /// SetInitialSpritesSystem groups on this matcher and searches it for both images and texts by
    /// EntityId.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Sprite {
        get {
            if (_matcherSprite == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Sprite);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherSprite = matcher;
            }

            return _matcherSprite;
        }
    }

    /// <summary>
    /// Built on index 29 and cached after the first read.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Thrust {
        get {
            if (_matcherThrust == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Thrust);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherThrust = matcher;
            }

            return _matcherThrust;
        }
    }

    /// <summary>
    /// CreateEnemySystem groups on this matcher to find a view GameObject by entity id. It is also
    /// combined with Enemy and Player in the animation and position triggers.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> View {
        get {
            if (_matcherView == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.View);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherView = matcher;
            }

            return _matcherView;
        }
    }

    /// <summary>
    /// Built on index 31, the slot of Dodge.AudioComponent.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Audio {
        get {
            if (_matcherAudio == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Audio);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherAudio = matcher;
            }

            return _matcherAudio;
        }
    }

    /// <summary>
    /// Built on index 32. ExitSystem reads hasBoostState on players directly instead of grouping on
    /// this matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BoostState {
        get {
            if (_matcherBoostState == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BoostState);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherBoostState = matcher;
            }

            return _matcherBoostState;
        }
    }

    /// <summary>
    /// The trigger of ChangeSpawnTimeIntervalSystem, and the group behind GameContext's unique
    /// enemy counter lookup.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EnemyCounter {
        get {
            if (_matcherEnemyCounter == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.EnemyCounter);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEnemyCounter = matcher;
            }

            return _matcherEnemyCounter;
        }
    }

    /// <summary>
    /// Backs GameContext's unique pending-spawn lookup, which CreateEnemySystem reads every frame.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> EnemyCurrentAmountToSpawn {
        get {
            if (_matcherEnemyCurrentAmountToSpawn == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.EnemyCurrentAmountToSpawn);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherEnemyCurrentAmountToSpawn = matcher;
            }

            return _matcherEnemyCurrentAmountToSpawn;
        }
    }

    /// <summary>
    /// CreateEnemySystem groups on this matcher to gather the collider sizes and x positions for
    /// its spawn bounds.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Height {
        get {
            if (_matcherHeight == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Height);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherHeight = matcher;
            }

            return _matcherHeight;
        }
    }

    /// <summary>
    /// Built on the highest index, 36. SetInitialSpritesSystem checks hasText instead of grouping
    /// on this matcher.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Text {
        get {
            if (_matcherText == null) {
                var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Text);
                matcher.componentNames = GameComponentsLookup.componentNames;
                _matcherText = matcher;
            }

            return _matcherText;
        }
    }

    /// <summary>
    /// Builds a new AllOf matcher from raw indices on every call. Nothing is cached, and no names
    /// are attached here.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the indices of the given matchers into one AllOf matcher. Triggers such as
    /// AllOf(Enemy, View).NoneOf(...) are built through this overload.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches entities that have at least one of the given component indices. A new matcher is
    /// created on each call.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Merges the given matchers' indices into one AnyOf matcher, created fresh on each call.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AnyOf(matchers);
    }
}
