/*
 * Bundles PlaySoundSystem into a Feature so that it runs as one unit.
 */
namespace Dodge
{
    /// <summary>Plays the requested sounds.</summary>
    public sealed class SoundSystems : Feature
    {
        public SoundSystems(Contexts contexts)
        {
            Add(new PlaySoundSystem(contexts));
        }
    }
}
