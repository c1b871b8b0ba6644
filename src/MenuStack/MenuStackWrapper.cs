/*
 * Shows Panel while the shared menu set is non-empty; pressing the panel deactivates the most
 * recently added menu.
 */
using Core.Sets;
using UnityEngine;

namespace MenuStack
{
    public class MenuStackWrapper : MonoBehaviour
    {
        public GameObject Panel;
        public GameObjectRuntimeSet MenuStack;

        private void Update()
        {
            Panel.SetActive(IsPanelOpened());
        }

        public void OnPanelPressed()
        {
            // Needs a non-empty set, which Update's visibility check keeps true while Panel is
            // shown.
            MenuStack.Items[MenuStack.Items.Count-1].SetActive(false);
        }

        public bool IsPanelOpened()
        {
            return MenuStack.Items.Count == 0 ? false : true;
        }
    }
}
