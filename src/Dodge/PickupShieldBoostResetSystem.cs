namespace Dodge
{
    /// <summary>Ends the shield boost when its seconds run out.</summary>
    public sealed class PickupShieldBoostResetSystem : BoostResetSystem
    {
        public PickupShieldBoostResetSystem(Contexts contexts) : base(contexts, GameMatcher.ShieldBoost)
        {
        }
    }
}
