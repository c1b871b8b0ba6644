/*
 * The entity type for the Input context, with typed accessors. KeyDown and Mouse are value
 * components with has, add, replace and remove methods. NavigationUp, Shoot and the three boost
 * triggers are flag components exposed as bool properties. Value components come from the entity's
 * component pool through CreateComponent and have every field assigned before they are added or
 * replaced. Flag setters reuse a pooled instance when the pool has one and otherwise fall back to
 * a single static instance shared by all entities.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

public sealed class InputEntity : Entitas.Entity {

    /// <summary>
    /// Requires the component to be present, so check hasKeyDown before reading.
    /// </summary>
    public KeyDownComponent keyDown { get { return (KeyDownComponent)GetComponent(InputComponentsLookup.KeyDown); } }
    public bool hasKeyDown { get { return HasComponent(InputComponentsLookup.KeyDown); } }

    /// <summary>
    /// AddComponent fails if KeyDown is already present; ReplaceKeyDown covers both cases.
    /// </summary>
    public void AddKeyDown(bool newValue) {
        var index = InputComponentsLookup.KeyDown;
        // CreateComponent may return a recycled instance of this index, which is why the field is
        // always assigned before adding.
        var component = CreateComponent<KeyDownComponent>(index);
        component.value = newValue;
        AddComponent(index, component);
    }

    /// <summary>
    /// Replace adds the component when it is missing and swaps it when it is present, notifying
    /// listeners either way.
    /// </summary>
    public void ReplaceKeyDown(bool newValue) {
        var index = InputComponentsLookup.KeyDown;
        var component = CreateComponent<KeyDownComponent>(index);
        component.value = newValue;
        ReplaceComponent(index, component);
    }

    public void RemoveKeyDown() {
        // The removed instance goes back to this index's pool for later CreateComponent calls.
        RemoveComponent(InputComponentsLookup.KeyDown);
    }

    /// <summary>
    /// Reading requires a Mouse component; check hasMouse first.
    /// </summary>
    public MouseComponent mouse { get { return (MouseComponent)GetComponent(InputComponentsLookup.Mouse); } }
    public bool hasMouse { get { return HasComponent(InputComponentsLookup.Mouse); } }

    /// <summary>
    /// Both fields are written on the possibly recycled instance, so values left from an earlier
    /// use are overwritten.
    /// </summary>
    public void AddMouse(UnityEngine.Vector2 newMousePosition, bool newIsPressed) {
        var index = InputComponentsLookup.Mouse;
        var component = CreateComponent<MouseComponent>(index);
        component.mousePosition = newMousePosition;
        component.isPressed = newIsPressed;
        AddComponent(index, component);
    }

    /// <summary>
    /// Writes both fields before replacing, so a replace never leaves a stale pressed state or
    /// position.
    /// </summary>
    public void ReplaceMouse(UnityEngine.Vector2 newMousePosition, bool newIsPressed) {
        var index = InputComponentsLookup.Mouse;
        var component = CreateComponent<MouseComponent>(index);
        component.mousePosition = newMousePosition;
        component.isPressed = newIsPressed;
        ReplaceComponent(index, component);
    }

    /// <summary>
    /// Returns the instance to the Mouse pool for reuse.
    /// </summary>
    public void RemoveMouse() {
        RemoveComponent(InputComponentsLookup.Mouse);
    }

    /// <summary>
    /// A shared fallback used when the pool is empty. Every entity that sets the flag without a
    /// pooled instance adds this same object.
    /// </summary>
    private static readonly NavigationUpComponent navigationUpComponent = new NavigationUpComponent();

    public bool isNavigationUp {
        get { return HasComponent(InputComponentsLookup.NavigationUp); }
        set {
            // Setting the current value again does nothing, so no add or remove events fire.
            if (value != isNavigationUp) {
                var index = InputComponentsLookup.NavigationUp;
                if (value) {
                    // Entries in this pool come from earlier removals of the flag.
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : navigationUpComponent;

                    AddComponent(index, component);
                } else {
                    // Removal hands the instance back to this index's pool.
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The shared fallback instance for the Shoot flag.
    /// </summary>
    private static readonly ShootComponent shootComponent = new ShootComponent();

    /// <summary>
    /// Uses the same toggle as isNavigationUp: add on a change to true, remove on a change to
    /// false.
    /// </summary>
    public bool isShoot {
        get { return HasComponent(InputComponentsLookup.Shoot); }
        set {
            if (value != isShoot) {
                var index = InputComponentsLookup.Shoot;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : shootComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The shared fallback instance for the TriggerBulletBoost flag.
    /// </summary>
    private static readonly TriggerBulletBoostComponent triggerBulletBoostComponent = new TriggerBulletBoostComponent();

    /// <summary>
    /// The same toggle, on the TriggerBulletBoost index; setting it to its current value is a
    /// no-op.
    /// </summary>
    public bool isTriggerBulletBoost {
        get { return HasComponent(InputComponentsLookup.TriggerBulletBoost); }
        set {
            if (value != isTriggerBulletBoost) {
                var index = InputComponentsLookup.TriggerBulletBoost;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : triggerBulletBoostComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The shared fallback instance for the TriggerShieldBoost flag.
    /// </summary>
    private static readonly TriggerShieldBoostComponent triggerShieldBoostComponent = new TriggerShieldBoostComponent();

    /// <summary>
    /// The same toggle, on the TriggerShieldBoost index, preferring a pooled instance over the
    /// shared one.
    /// </summary>
    public bool isTriggerShieldBoost {
        get { return HasComponent(InputComponentsLookup.TriggerShieldBoost); }
        set {
            if (value != isTriggerShieldBoost) {
                var index = InputComponentsLookup.TriggerShieldBoost;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : triggerShieldBoostComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }

    /// <summary>
    /// The shared fallback instance for the TriggerSpeedBoost flag.
    /// </summary>
    private static readonly TriggerSpeedBoostComponent triggerSpeedBoostComponent = new TriggerSpeedBoostComponent();

    /// <summary>
    /// The same toggle, on the TriggerSpeedBoost index. Removal returns the instance to that
    /// index's pool.
    /// </summary>
    public bool isTriggerSpeedBoost {
        get { return HasComponent(InputComponentsLookup.TriggerSpeedBoost); }
        set {
            if (value != isTriggerSpeedBoost) {
                var index = InputComponentsLookup.TriggerSpeedBoost;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : triggerSpeedBoostComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
}
