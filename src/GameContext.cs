/*
 * The Game context, with helpers for unique entities. For BulletCounter, Player, EnemyCounter and
 * EnemyCurrentAmountToSpawn, an accessor finds the entity through a single-entity group. The
 * Replace methods create that entity when it is missing and otherwise replace its component. Set
 * throws if the entity already exists. The constructor registers the component count, names and
 * types from GameComponentsLookup, starts creation indices at 0 and gives each entity a SafeAERC
 * for reference counting.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class GameContext : Entitas.Context<GameEntity> {

    /// <summary>
    /// GetSingleEntity returns null when no entity matches and throws when more than one does.
    /// </summary>
    public GameEntity bulletCounterEntity { get { return GetGroup(GameMatcher.BulletCounter).GetSingleEntity(); } }
    /// <summary>
    /// Dereferences the entity directly, so the counter entity must exist before this is read.
    /// </summary>
    public BulletCounterComponent bulletCounter { get { return bulletCounterEntity.bulletCounter; } }
    public bool hasBulletCounter { get { return bulletCounterEntity != null; } }

    public GameEntity SetBulletCounter(int newBulletCount, int newMagazineSize) {
        if (hasBulletCounter) {
            // The second message argument suggests ReplaceBulletCounter, which handles both the
            // missing and existing cases.
            throw new Entitas.EntitasException("Could not set BulletCounter!\n" + this + " already has an entity with BulletCounterComponent!",
                "You should check if the context already has a bulletCounterEntity before setting it or use context.ReplaceBulletCounter().");
        }
        var entity = CreateEntity();
        // Creates a fresh entity with only this component; callers get it back to add more.
        entity.AddBulletCounter(newBulletCount, newMagazineSize);
        return entity;
    }

    public void ReplaceBulletCounter(int newBulletCount, int newMagazineSize) {
        var entity = bulletCounterEntity;
        // A missing entity is created through SetBulletCounter; an existing one has its component
        // replaced in place.
        if (entity == null) {
            entity = SetBulletCounter(newBulletCount, newMagazineSize);
        } else {
            entity.ReplaceBulletCounter(newBulletCount, newMagazineSize);
        }
    }

    public void RemoveBulletCounter() {
        // Destroys the whole entity holding the counter, not only the component.
        bulletCounterEntity.Destroy();
    }

    public GameEntity playerEntity { get { return GetGroup(GameMatcher.Player).GetSingleEntity(); } }
    public bool isPlayer {
        get { return playerEntity != null; }
        // Acts only when the value changes. Setting true creates a new flagged entity; setting
        // false destroys the existing player entity entirely.
        set {
            var entity = playerEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().isPlayer = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }

    public GameEntity enemyCounterEntity { get { return GetGroup(GameMatcher.EnemyCounter).GetSingleEntity(); } }
    /// <summary>
    /// Like bulletCounter, this requires the unique EnemyCounter entity to exist.
    /// </summary>
    public EnemyCounterComponent enemyCounter { get { return enemyCounterEntity.enemyCounter; } }

    public void ReplaceEnemyCounter(int newCount) {
        var entity = enemyCounterEntity;
        if (entity == null) {
            // The first call creates the unique counter entity, and later calls replace its value.
            CreateEntity().AddEnemyCounter(newCount);
        } else {
            entity.ReplaceEnemyCounter(newCount);
        }
    }

    /// <summary>
    /// Adds one to the current count, so 4 becomes 5. Unlike the one-argument overload, it needs
    /// the counter entity to exist already.
    /// </summary>
    public void ReplaceEnemyCounter() {
        ReplaceEnemyCounter(enemyCounter.Count + 1);
    }

    public GameEntity enemyCurrentAmountToSpawnEntity { get { return GetGroup(GameMatcher.EnemyCurrentAmountToSpawn).GetSingleEntity(); } }
    /// <summary>
    /// Reading this requires the EnemyCurrentAmountToSpawn entity to exist.
    /// </summary>
    public EnemyCurrentAmountToSpawnComponent enemyCurrentAmountToSpawn { get { return enemyCurrentAmountToSpawnEntity.enemyCurrentAmountToSpawn; } }

    public void ReplaceEnemyCurrentAmountToSpawn(int newAmount) {
        var entity = enemyCurrentAmountToSpawnEntity;
        if (entity == null) {
            // Creates the unique pending-spawn entity on first use.
            CreateEntity().AddEnemyCurrentAmountToSpawn(newAmount);
        } else {
            entity.ReplaceEnemyCurrentAmountToSpawn(newAmount);
        }
    }

    public GameContext()
        : base(
            GameComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Game",
                GameComponentsLookup.componentNames,
                GameComponentsLookup.componentTypes
            ),
            entity => new Entitas.SafeAERC(entity)
        ) {
    }
}
