namespace Dodge
{
    /// <summary>Removes the "die" sound once it stops playing.</summary>
    public sealed class OnDieAudioCleanupSystem : AudioCleanupSystem
    {
        public OnDieAudioCleanupSystem(Contexts contexts) : base(contexts, "die")
        {
        }
    }
}
