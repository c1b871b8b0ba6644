/// <summary>Component indices for the Input context, in the order of componentNames and componentTypes.</summary>
public static class InputComponentsLookup {

    /// <summary>
    /// Each constant is a component's slot in every Input entity's component array and its position
    /// in componentNames and componentTypes, so all three must keep the same order.
    /// </summary>
    public const int KeyDown = 0;
    public const int Mouse = 1;
    public const int NavigationUp = 2;
    public const int Shoot = 3;
    public const int TriggerBulletBoost = 4;
    public const int TriggerShieldBoost = 5;
    public const int TriggerSpeedBoost = 6;

    /// <summary>
    /// Sizes each Input entity's component array and must equal the number of indices above, 7
    /// here.
    /// </summary>
    public const int TotalComponents = 7;

    public static readonly string[] componentNames = {
        "KeyDown",
        "Mouse",
        "NavigationUp",
        "Shoot",
        "TriggerBulletBoost",
        "TriggerShieldBoost",
        "TriggerSpeedBoost"
    };

    public static readonly System.Type[] componentTypes = {
        typeof(KeyDownComponent),
        typeof(MouseComponent),
        typeof(NavigationUpComponent),
        typeof(ShootComponent),
        typeof(TriggerBulletBoostComponent),
        typeof(TriggerShieldBoostComponent),
        typeof(TriggerSpeedBoostComponent)
    };
}
