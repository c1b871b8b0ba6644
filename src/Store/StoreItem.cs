/*
 * Defines a store item as a plain struct of catalogue fields. A fluent Builder starts from an id
 * and tab, lets each setter fill one or two fields, and Create returns the finished value.
 */
namespace Store
{
    /// <summary>An item of the store catalogue, made by its Builder.</summary>
    public struct StoreItem
    {
        public string Id;
        public TabType TabType;
        public string GooglePlayIdentifier;
        public string AppStoreIdentifier;
        public string LocalIdentifier;
        public float SlotSize;
        public string SpriteName;
        public string BuyButtonSpriteName;
        public string InsufficientBuyButtonSpriteName;
        public bool IsItemConsumable;
        public int PriceInCoins;

        /// <summary>Stores every value it is given on the item that Create returns.</summary>
        public class Builder
        {
            /// <summary>
            /// Fields that are never set keep their defaults: null strings, 0 for numbers and false
            /// for IsItemConsumable.
            /// </summary>
            private StoreItem _item;

            public Builder(string id, TabType tabType)
            {
                _item.Id = id;
                _item.TabType = tabType;
            }

            /// <summary>
            /// Sets both platform identifiers together, overwriting any earlier values.
            /// </summary>
            public Builder SetApiIdentifier(string googlePlayIdentifier, string appStoreIdentifier) => With(() => { _item.GooglePlayIdentifier = googlePlayIdentifier; _item.AppStoreIdentifier = appStoreIdentifier; });

            public Builder SetLocalIdentifier(string localIdentifier) => With(() => _item.LocalIdentifier = localIdentifier);

            public Builder SetSlotSize(float slotSize) => With(() => _item.SlotSize = slotSize);

            public Builder SetSpriteName(string spriteName) => With(() => _item.SpriteName = spriteName);

            public Builder SetBuyButtonSpriteName(string spriteName) => With(() => _item.BuyButtonSpriteName = spriteName);

            public Builder SetInsufficientBuyButtonSpriteName(string spriteName) => With(() => _item.InsufficientBuyButtonSpriteName = spriteName);

            public Builder SetIsItemConsumable(bool isItemConsumable) => With(() => _item.IsItemConsumable = isItemConsumable);

            public Builder SetPriceInCoins(int priceInCoins) => With(() => _item.PriceInCoins = priceInCoins);

            /// <summary>
            /// StoreItem is a struct, so Create returns a copy; setters called afterwards change
            /// later copies but not items already created.
            /// </summary>
            public StoreItem Create() => _item;

            /// <summary>
            /// Runs the assignment and returns this builder so calls chain, for example new
            /// Builder(id, tab).SetSlotSize(1f).SetPriceInCoins(100).Create().
            /// </summary>
            private Builder With(System.Action set)
            {
                set();
                return this;
            }
        }
    }
}
