/*
 * Declares the Entitas State context: a component holding a State enum value, its index table, a
 * context that keeps that component on one entity, and entity and matcher accessors. Callers go
 * through StateContext.ReplaceState, which creates the entity on first use and replaces its
 * component afterwards. Groups built on StateMatcher.State therefore see every change of state.
 */
using Entitas;

/// <summary>The state of the game.</summary>
public sealed class StateComponent : IComponent {
    public State GameState;

    /// <summary>
    /// Declared order fixes each value's number: GameLoadingCompleted 0, Game 1, GameOver 2;
    /// reordering changes them.
    /// </summary>
    public enum State {
        GameLoadingCompleted,
        Game,
        GameOver
    }
}

/// <summary>Component indices for the State context.</summary>
public static class StateComponentsLookup {

    public const int State = 0;

    public const int TotalComponents = 1;

    public static readonly string[] componentNames = {
        "State"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(StateComponent)
    };
}

/// <summary>The State context: one entity holds the state of the game.</summary>
public sealed class StateContext : Entitas.Context<StateEntity> {

    /// <summary>
    /// GetSingleEntity returns null when no entity has State and throws when more than one does, so
    /// there must never be a second holder.
    /// </summary>
    public StateEntity stateEntity { get { return GetGroup(StateMatcher.State).GetSingleEntity(); } }
    /// <summary>
    /// Reading this before any ReplaceState fails because stateEntity is null; check hasState
    /// first.
    /// </summary>
    public StateComponent state { get { return stateEntity.state; } }
    public bool hasState { get { return stateEntity != null; } }

    /// <summary>
    /// The first call creates the single entity with State; later calls replace the component on
    /// that same entity.
    /// </summary>
    public void ReplaceState(StateComponent.State newGameState) {
        var entity = stateEntity;
        if (entity == null) {
            CreateEntity().AddState(newGameState);
        } else {
            entity.ReplaceState(newGameState);
        }
    }

    /// <summary>
    /// Passes the component count, a starting creation index of 0, names and types for debugging,
    /// and a SafeAERC factory that tracks each entity's retainers.
    /// </summary>
    public StateContext()
        : base(
            StateComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "State",
                StateComponentsLookup.componentNames,
                StateComponentsLookup.componentTypes
            ),
            entity => new Entitas.SafeAERC(entity)
        ) {
    }
}

/// <summary>Accessors for State context entities.</summary>
public sealed class StateEntity : Entitas.Entity {

    /// <summary>
    /// Reading throws when the entity lacks State.
    /// </summary>
    public StateComponent state { get { return (StateComponent)GetComponent(StateComponentsLookup.State); } }

    public void AddState(StateComponent.State newGameState) {
        var index = StateComponentsLookup.State;
        var component = CreateComponent<StateComponent>(index);
        component.GameState = newGameState;
        AddComponent(index, component);
    }

    /// <summary>
    /// Adds State if missing, otherwise swaps in a fresh component and pools the old one.
    /// </summary>
    public void ReplaceState(StateComponent.State newGameState) {
        var index = StateComponentsLookup.State;
        var component = CreateComponent<StateComponent>(index);
        component.GameState = newGameState;
        ReplaceComponent(index, component);
    }
}

/// <summary>Matchers for the State context.</summary>
public sealed class StateMatcher {

    static Entitas.IMatcher<StateEntity> _matcherState;

    public static Entitas.IMatcher<StateEntity> State {
        get {
            // Built on first use and cached in a static field; the copied names make matcher
            // output readable.
            if (_matcherState == null) {
                var matcher = (Entitas.Matcher<StateEntity>)Entitas.Matcher<StateEntity>.AllOf(StateComponentsLookup.State);
                matcher.componentNames = StateComponentsLookup.componentNames;
                _matcherState = matcher;
            }

            return _matcherState;
        }
    }
}
