/*
 * Plays a sound for a game event: while enabled it listens to Event, and on each raise it creates
 * an audio entity carrying SoundFilename.
 */
using Core.Events;
using Core.Variables;
using UnityEngine;

namespace Sound
{
    public class CreateSoundEntityOnEvent : MonoBehaviour, IGameEventListener
    {
        private readonly AudioContext _audioCtx = Contexts.sharedInstance.audio;
        
        public GameEvent Event;
        public StringReference SoundFilename;

        private void OnEnable()
        {
            Event.RegisterListener(this);
        }

        private void OnDisable()
        {
            Event.UnregisterListener(this);
        }

        /// <summary>
        /// Explicit implementation, so it is callable only through an IGameEventListener reference.
        /// </summary>
        void IGameEventListener.OnEventRaised()
        {
            _audioCtx.CreateEntity().AddSound(SoundFilename, false, 1f, 1f);
        }
    }
}
