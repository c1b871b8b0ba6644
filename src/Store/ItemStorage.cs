using UnityEngine;

namespace Store
{
    /// <summary>The player's items and coins, counted in PlayerPrefs under the item id and "coins".</summary>
    public class ItemStorage
    {
        public bool HasItem(string id)
        {
            return PlayerPrefs.GetInt(id) > 0;
        }

        public void ApplyChangeToItemCount(string id, int change)
        {
            PlayerPrefs.SetInt(id, PlayerPrefs.GetInt(id) + change);
        }

        public void AddCoins(int amount)
        {
            ApplyChangeToItemCount("coins", amount);
        }
    }
}
