/// <summary>The Input context: what the player pressed this frame.</summary>
public sealed class InputContext : Entitas.Context<InputEntity> {

    /// <summary>
    /// Sizes the context by InputComponentsLookup, starts entity creation indices at 0, names it
    /// "Input", and gives each entity a SafeAERC reference counter.
    /// </summary>
    public InputContext()
        : base(
            InputComponentsLookup.TotalComponents,
            0,
            new Entitas.ContextInfo(
                "Input",
                InputComponentsLookup.componentNames,
                InputComponentsLookup.componentTypes
            ),
            entity => new Entitas.SafeAERC(entity)
        ) {
    }
}
