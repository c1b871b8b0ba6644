/*
 * A ScriptableObject event that listeners register with and that calls each of them on Raise. Each
 * listener is held once, in registration order.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Core.Events
{
    /// <summary>An event asset: Raise calls every registered listener, the last registered first.</summary>
    public class GameEvent : ScriptableObject
    {
        private readonly List<IGameEventListener> _listeners = new List<IGameEventListener>();

        public void Raise()
        {
            // Walking backwards lets a listener unregister itself during Raise without skipping
            // the one before it.
            for (var i = _listeners.Count - 1; i >= 0; i--)
            {
                _listeners[i].OnEventRaised();
            }
        }

        public void RegisterListener(IGameEventListener listener)
        {
            // A listener registered twice is still called only once per Raise.
            if (!_listeners.Contains(listener))
            {
                _listeners.Add(listener);
            }
        }

        public void UnregisterListener(IGameEventListener listener)
        {
            _listeners.Remove(listener);
        }
    }

    /// <summary>Something that answers a GameEvent.</summary>
    public interface IGameEventListener
    {
        void OnEventRaised();
    }
}
