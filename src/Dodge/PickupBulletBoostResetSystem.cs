namespace Dodge
{
    /// <summary>Ends the bullet boost when its seconds run out.</summary>
    public sealed class PickupBulletBoostResetSystem : BoostResetSystem
    {
        public PickupBulletBoostResetSystem(Contexts contexts) : base(contexts, GameMatcher.BulletBoost)
        {
        }
    }
}
