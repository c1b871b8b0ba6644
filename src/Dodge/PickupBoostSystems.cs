namespace Dodge
{
    /// <summary>Drops and hides the Shield and Lightning pickups.</summary>
    public sealed class PickupBoostSystems : Feature
    {
        public PickupBoostSystems(Contexts contexts)
        {
            Add(new PickupBoostEnabledSystem(contexts));
            Add(new PickupBoostResetSystem(contexts));
        }
    }
}
