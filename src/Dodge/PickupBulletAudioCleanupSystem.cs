namespace Dodge
{
    /// <summary>Removes the "pickup-bullet" sound once it stops playing.</summary>
    public sealed class PickupBulletAudioCleanupSystem : AudioCleanupSystem
    {
        public PickupBulletAudioCleanupSystem(Contexts contexts) : base(contexts, "pickup-bullet")
        {
        }
    }
}
