/*
 * Declares the Entitas Time context: a component holding an integer second count, its index table,
 * a context that keeps it on one entity, and accessors. TimeContext.ReplaceTime creates the clock
 * entity on its first call and replaces the component afterwards. Each replacement re-enters the
 * TimeMatcher.Time group, which is what ShowTimerSystem and SurviveAudioAssignerSystem collect on.
 */
using Entitas;

/// <summary>Whole seconds since the match started.</summary>
public sealed class TimeComponent : IComponent {
    /// <summary>
    /// Being an int, the value is printed as-is by ShowTimerSystem and tested with a remainder by
    /// SurviveAudioAssignerSystem.
    /// </summary>
    public int TimeSinceMatchStarted;
}

/// <summary>Component indices for the Time context.</summary>
public static class TimeComponentsLookup {

    public const int Time = 0;

    public const int TotalComponents = 1;

    public static readonly string[] componentNames = {
        "Time"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(TimeComponent)
    };
}

/// <summary>The Time context: one entity holds the match clock.</summary>
public sealed class TimeContext : Entitas.Context<TimeEntity> {

    /// <summary>
    /// Null when no clock exists; more than one entity with Time makes GetSingleEntity throw.
    /// </summary>
    public TimeEntity timeEntity { get { return GetGroup(TimeMatcher.Time).GetSingleEntity(); } }
    public TimeComponent time { get { return timeEntity.time; } }
    /// <summary>
    /// True once any entity holds Time, for example after the first ReplaceTime.
    /// </summary>
    public bool hasTime { get { return timeEntity != null; } }

    /// <summary>
    /// Calling ReplaceTime(0) and then ReplaceTime(1) leaves one entity whose value is 1.
    /// </summary>
    public void ReplaceTime(int newTimeSinceMatchStarted) {
        var entity = timeEntity;
        if (entity == null) {
            CreateEntity().AddTime(newTimeSinceMatchStarted);
        } else {
            entity.ReplaceTime(newTimeSinceMatchStarted);
        }
    }

    /// <summary>
    /// Same setup as the State context: component count, creation index 0, debug names and types,
    /// and a SafeAERC factory.
    /// </summary>
    public TimeContext()
        : base(
            TimeComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Time",
                TimeComponentsLookup.componentNames,
                TimeComponentsLookup.componentTypes
            ),
            entity => new Entitas.SafeAERC(entity)
        ) {
    }
}

/// <summary>Accessors for Time context entities.</summary>
public sealed class TimeEntity : Entitas.Entity {

    public TimeComponent time { get { return (TimeComponent)GetComponent(TimeComponentsLookup.Time); } }
    public bool hasTime { get { return HasComponent(TimeComponentsLookup.Time); } }

    public void AddTime(int newTimeSinceMatchStarted) {
        var index = TimeComponentsLookup.Time;
        var component = CreateComponent<TimeComponent>(index);
        component.TimeSinceMatchStarted = newTimeSinceMatchStarted;
        AddComponent(index, component);
    }

    /// <summary>
    /// Swaps in a fresh pooled component and returns the old one to the pool, so a reference kept
    /// to an earlier time component can later hold another value.
    /// </summary>
    public void ReplaceTime(int newTimeSinceMatchStarted) {
        var index = TimeComponentsLookup.Time;
        var component = CreateComponent<TimeComponent>(index);
        component.TimeSinceMatchStarted = newTimeSinceMatchStarted;
        ReplaceComponent(index, component);
    }
}

/// <summary>Matchers for the Time context.</summary>
public sealed class TimeMatcher {

    static Entitas.IMatcher<TimeEntity> _matcherTime;

    public static Entitas.IMatcher<TimeEntity> Time {
        get {
            // Created once and cached in a static field, so every group and collector for Time
            // shares one matcher.
            if (_matcherTime == null) {
                var matcher = (Entitas.Matcher<TimeEntity>)Entitas.Matcher<TimeEntity>.AllOf(TimeComponentsLookup.Time);
                matcher.componentNames = TimeComponentsLookup.componentNames;
                _matcherTime = matcher;
            }

            return _matcherTime;
        }
    }
}
