namespace Dodge
{
    /// <summary>Removes the "pickup-boost" sound once it stops playing.</summary>
    public sealed class PickupBoostAudioCleanupSystem : AudioCleanupSystem
    {
        public PickupBoostAudioCleanupSystem(Contexts contexts) : base(contexts, "pickup-boost")
        {
        }
    }
}
