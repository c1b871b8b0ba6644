using System.Collections.Generic;
using UnityEngine;

namespace Core.Sets
{
    /// <summary>A shared list of GameObjects, in the order they were added.</summary>
    public class GameObjectRuntimeSet : ScriptableObject
    {
        public List<GameObject> Items = new List<GameObject>();

        public void Add(GameObject item)
        {
            if (!Items.Contains(item))
            {
                Items.Add(item);
            }
        }

        public void Remove(GameObject item)
        {
            Items.Remove(item);
        }
    }
}
