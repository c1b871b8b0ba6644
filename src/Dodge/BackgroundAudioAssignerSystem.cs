/*
 * At startup, puts one request for the "background" sound into the Audio context, looping, at
 * volume 1 and pitch 1.
 */
using Entitas;

namespace Dodge
{
    /// <summary>Starts the looping "background" music.</summary>
    public sealed class BackgroundAudioAssignerSystem : IInitializeSystem
    {
        private readonly AudioContext _audio;

        public BackgroundAudioAssignerSystem(Contexts contexts)
        {
            _audio = contexts.audio;
        }

        public void Initialize()
        {
            _audio.CreateEntity().AddSound("background", true, 1f, 1f);
        }
    }
}
