namespace Store
{
    /// <summary>
    /// An item of the store catalogue, made by its Builder.
    /// </summary>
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

        /// <summary>
        /// Stores every value it is given on the item that Create returns.
        /// </summary>
        public class Builder
        {
            private StoreItem _item;

            public Builder(string id, TabType tabType)
            {
                _item.Id = id;
                _item.TabType = tabType;
            }

            public Builder SetApiIdentifier(string googlePlayIdentifier, string appStoreIdentifier)
            {
                _item.GooglePlayIdentifier = googlePlayIdentifier;
                _item.AppStoreIdentifier = appStoreIdentifier;
                return this;
            }

            public Builder SetLocalIdentifier(string localIdentifier)
            {
                _item.LocalIdentifier = localIdentifier;
                return this;
            }

            public Builder SetSlotSize(float slotSize)
            {
                _item.SlotSize = slotSize;
                return this;
            }

            public Builder SetSpriteName(string spriteName)
            {
                _item.SpriteName = spriteName;
                return this;
            }

            public Builder SetBuyButtonSpriteName(string spriteName)
            {
                _item.BuyButtonSpriteName = spriteName;
                return this;
            }

            public Builder SetInsufficientBuyButtonSpriteName(string spriteName)
            {
                _item.InsufficientBuyButtonSpriteName = spriteName;
                return this;
            }

            public Builder SetIsItemConsumable(bool isItemConsumable)
            {
                _item.IsItemConsumable = isItemConsumable;
                return this;
            }

            public Builder SetPriceInCoins(int priceInCoins)
            {
                _item.PriceInCoins = priceInCoins;
                return this;
            }

            public StoreItem Create()
            {
                return _item;
            }
        }
    }
}
