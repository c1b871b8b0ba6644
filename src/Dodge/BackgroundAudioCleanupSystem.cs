namespace Dodge
{
    /// <summary>Removes the "background" sound once it stops playing.</summary>
    public sealed class BackgroundAudioCleanupSystem : AudioCleanupSystem
    {
        public BackgroundAudioCleanupSystem(Contexts contexts) : base(contexts, "background")
        {
        }
    }
}
