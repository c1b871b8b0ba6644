namespace Dodge
{
    /// <summary>Removes the "survive" sound once it stops playing.</summary>
    public sealed class SurviveAudioCleanupSystem : AudioCleanupSystem
    {
        public SurviveAudioCleanupSystem(Contexts contexts) : base(contexts, "survive")
        {
        }
    }
}
