/*
 * Keeps a shared runtime set of open menus: each enabled menu adds its GameObject, and disabling
 * removes it and raises OnExitEvent.
 */
using Core.Events;
using Core.Sets;
using UnityEngine;

namespace MenuStack
{
    public class MenuStackItem : MonoBehaviour
    {
        public GameObjectRuntimeSet MenuStack;
        public GameEvent OnExitEvent;

        private void OnEnable()
        {
            MenuStack.Add(gameObject);
        }

        private void OnDisable()
        {
            MenuStack.Remove(gameObject);
            OnExitEvent.Raise();
        }
    }
}
