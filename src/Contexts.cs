/*
 * Holds the game's five Entitas contexts, all created together in the constructor. The shared
 * instance is created on first read, and callers may replace it. The extension methods find Game
 * entities by EntityId by scanning, without an index.
 */
using Entitas;
using System.Collections.Generic;

/// <summary>The five contexts of the game, with one shared instance for MonoBehaviours.</summary>
public partial class Contexts {

    static Contexts _sharedInstance;

    public static Contexts sharedInstance {
        get {
            if (_sharedInstance == null) {
                _sharedInstance = new Contexts();
            }

            return _sharedInstance;
        }
        set { _sharedInstance = value; }
    }

    public GameContext game { get; }
    public InputContext input { get; }
    public StateContext state { get; }
    public TimeContext time { get; }
    public AudioContext audio { get; }

    public Contexts() {
        game = new GameContext();
        input = new InputContext();
        state = new StateContext();
        time = new TimeContext();
        audio = new AudioContext();
    }
}

/// <summary>Lookups of Game entities by EntityId.</summary>
public static class ContextsExtensions {

    /// <summary>
    /// Scans every entity with an EntityId. With duplicate ids, the first one in group order wins,
    /// and null comes back when none matches.
    /// </summary>
    public static GameEntity GetEntityWithEntityId(this GameContext context, int value) {
        foreach (var entity in context.GetGroup(GameMatcher.EntityId)) {
            if (entity.entityId.value == value) {
                return entity;
            }
        }

        return null;
    }

    /// <summary>
    /// Appends every entity in the array with a matching id to the buffer, which is not cleared
    /// first.
    /// </summary>
    public static void GetEntitiesWithEntityId(this IGroup<GameEntity> group, int id, GameEntity[] entities, List<GameEntity> buffer) {
        foreach (var entity in entities) {
            if (entity.hasEntityId && entity.entityId.value == id) {
                buffer.Add(entity);
            }
        }
    }
}
