using Entitas;
using UnityEngine;

/// <summary>Whether a key is down.</summary>
public sealed class KeyDownComponent : IComponent {
    public bool value;
}

/// <summary>The pointer in world space, and whether it is pressed.</summary>
public sealed class MouseComponent : IComponent {
    public Vector2 mousePosition;
    public bool isPressed;
}

/// <summary>Marks a press of the back navigation.</summary>
public sealed class NavigationUpComponent : IComponent {
}

/// <summary>Marks a press of the shoot key.</summary>
public sealed class ShootComponent : IComponent {
}

/// <summary>Marks a press of the bullet boost key.</summary>
public sealed class TriggerBulletBoostComponent : IComponent {
}

/// <summary>Marks a press of the shield boost key.</summary>
public sealed class TriggerShieldBoostComponent : IComponent {
}

/// <summary>Marks a press of the lightning boost key.</summary>
public sealed class TriggerSpeedBoostComponent : IComponent {
}
