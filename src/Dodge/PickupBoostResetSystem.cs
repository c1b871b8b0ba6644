namespace Dodge
{
    /// <summary>Hides the Shield and Lightning pickups once collected or fallen.</summary>
    public sealed class PickupBoostResetSystem : PickupResetSystem
    {
        public PickupBoostResetSystem(Contexts contexts) : base(contexts, false)
        {
        }
    }
}
