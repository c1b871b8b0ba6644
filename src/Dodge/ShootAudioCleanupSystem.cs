namespace Dodge
{
    /// <summary>Removes the "shoot" sound once it stops playing.</summary>
    public sealed class ShootAudioCleanupSystem : AudioCleanupSystem
    {
        public ShootAudioCleanupSystem(Contexts contexts) : base(contexts, "shoot")
        {
        }
    }
}
