/*
 * Cached matchers for each Input component. Each is built on first read as an AllOf on its
 * InputComponentsLookup index, with the component names attached so it prints readably. The same
 * instance is returned afterwards, so groups and collectors created with a property share one
 * matcher. The AllOf and AnyOf helpers combine raw indices or existing matchers into compound
 * matchers.
 */
using Entitas.CodeGeneration.Attributes;


/// <summary>
/// Only static members are used; the caches are shared by every Input context.
/// </summary>
public sealed class InputMatcher {

    /// <summary>
    /// Backing caches, null until the matching property is first read.
    /// </summary>
    static Entitas.IMatcher<InputEntity> _matcherKeyDown;
    static Entitas.IMatcher<InputEntity> _matcherMouse;
    static Entitas.IMatcher<InputEntity> _matcherNavigationUp;
    static Entitas.IMatcher<InputEntity> _matcherShoot;
    static Entitas.IMatcher<InputEntity> _matcherTriggerBulletBoost;
    static Entitas.IMatcher<InputEntity> _matcherTriggerShieldBoost;
    static Entitas.IMatcher<InputEntity> _matcherTriggerSpeedBoost;

    /// <summary>
    /// Matches entities carrying a KeyDown value component.
    /// </summary>
    public static Entitas.IMatcher<InputEntity> KeyDown {
        get {
            if (_matcherKeyDown == null) {
                // The cast exposes the concrete Matcher so its componentNames can be assigned.
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.KeyDown);
                matcher.componentNames = InputComponentsLookup.componentNames;
                // Cached so that later reads return this instance.
                _matcherKeyDown = matcher;
            }

            return _matcherKeyDown;
        }
    }

    /// <summary>
    /// Matches entities with a Mouse component, which holds a position and a pressed state.
    /// </summary>
    public static Entitas.IMatcher<InputEntity> Mouse {
        get {
            if (_matcherMouse == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.Mouse);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherMouse = matcher;
            }

            return _matcherMouse;
        }
    }

    /// <summary>
    /// Matches entities with the NavigationUp flag set through isNavigationUp.
    /// </summary>
    public static Entitas.IMatcher<InputEntity> NavigationUp {
        get {
            if (_matcherNavigationUp == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.NavigationUp);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherNavigationUp = matcher;
            }

            return _matcherNavigationUp;
        }
    }

    /// <summary>
    /// Matches entities with the Shoot flag set through isShoot.
    /// </summary>
    public static Entitas.IMatcher<InputEntity> Shoot {
        get {
            if (_matcherShoot == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.Shoot);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherShoot = matcher;
            }

            return _matcherShoot;
        }
    }

    /// <summary>
    /// Matches entities with the TriggerBulletBoost flag.
    /// </summary>
    public static Entitas.IMatcher<InputEntity> TriggerBulletBoost {
        get {
            if (_matcherTriggerBulletBoost == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.TriggerBulletBoost);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherTriggerBulletBoost = matcher;
            }

            return _matcherTriggerBulletBoost;
        }
    }

    /// <summary>
    /// Matches entities with the TriggerShieldBoost flag.
    /// </summary>
    public static Entitas.IMatcher<InputEntity> TriggerShieldBoost {
        get {
            if (_matcherTriggerShieldBoost == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.TriggerShieldBoost);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherTriggerShieldBoost = matcher;
            }

            return _matcherTriggerShieldBoost;
        }
    }

    /// <summary>
    /// Matches entities with the TriggerSpeedBoost flag.
    /// </summary>
    public static Entitas.IMatcher<InputEntity> TriggerSpeedBoost {
        get {
            if (_matcherTriggerSpeedBoost == null) {
                var matcher = (Entitas.Matcher<InputEntity>)Entitas.Matcher<InputEntity>.AllOf(InputComponentsLookup.TriggerSpeedBoost);
                matcher.componentNames = InputComponentsLookup.componentNames;
                _matcherTriggerSpeedBoost = matcher;
            }

            return _matcherTriggerSpeedBoost;
        }
    }

    /// <summary>
    /// Creates a new AllOf matcher from raw indices on each call; it is not cached.
    /// </summary>
    public static Entitas.IAllOfMatcher<InputEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<InputEntity>.AllOf(indices);
    }

    /// <summary>
    /// Merges the indices of the given matchers into one AllOf matcher, created fresh on each call.
    /// </summary>
    public static Entitas.IAllOfMatcher<InputEntity> AllOf(params Entitas.IMatcher<InputEntity>[] matchers) {
        return Entitas.Matcher<InputEntity>.AllOf(matchers);
    }

    /// <summary>
    /// Matches Input entities that have any of the given indices.
    /// </summary>
    public static Entitas.IAnyOfMatcher<InputEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<InputEntity>.AnyOf(indices);
    }

    /// <summary>
    /// Merges the given matchers' indices into one new AnyOf matcher.
    /// </summary>
    public static Entitas.IAnyOfMatcher<InputEntity> AnyOf(params Entitas.IMatcher<InputEntity>[] matchers) {
        return Entitas.Matcher<InputEntity>.AnyOf(matchers);
    }
}
