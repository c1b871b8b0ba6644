using System;

namespace Store
{
    /// <summary>The store tabs, in the order they are shown.</summary>
    public enum TabType
    {
        Premium,
        Skins,
        Boosts,
        Coins
    }

    /// <summary>A store tab and the sprites of its button.</summary>
    public struct Tab
    {
        public TabType Type;
        public string NormalSprite;
        public string SelectedSprite;
    }

    /// <summary>Buys a product of the app store.</summary>
    public interface IStoreApi
    {
        void BuyProduct(string productId, Action onSuccessful);
    }

    /// <summary>Gives the preference that tells whether ads were bought off.</summary>
    public class NoAdsProvider
    {
        public Core.Preferences.BooleanPreference Get()
        {
            var preference = UnityEngine.ScriptableObject.CreateInstance<Core.Preferences.BooleanPreference>();
            preference.Key = "NoAds";
            return preference;
        }
    }
}
