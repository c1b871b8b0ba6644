using Entitas;
using UnityEngine;

/// <summary>Whether a key is down.</summary>
public sealed class KeyDownComponent : IComponent {
    public bool value;
}

/// <summary>The pointer and whether it is pressed.</summary>
public sealed class MouseComponent : IComponent {
    public Vector2 mousePosition;
    public bool isPressed;
}

/// <summary>Pressed: back navigation.</summary>
public sealed class NavigationUpComponent : IComponent {
}

/// <summary>Pressed: shoot key.</summary>
public sealed class ShootComponent : IComponent {
}

/// <summary>Pressed: bullet boost key.</summary>
public sealed class TriggerBulletBoostComponent : IComponent {
}

/// <summary>Pressed: shield boost key.</summary>
public sealed class TriggerShieldBoostComponent : IComponent {
}

/// <summary>Pressed: lightning boost key.</summary>
public sealed class TriggerSpeedBoostComponent : IComponent {
}
