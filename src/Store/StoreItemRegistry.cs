/*
 * Builds the in-memory store catalog once, in the constructor, and answers lookups by tab or id
 * over that list. Items keep insertion order: the starter pack, the skins not yet owned, the boost
 * packs, then the gold packs and no-ads. Real-money items carry an API identifier that matches a
 * product registered in UnityStoreApi. Coin-priced items carry a local identifier and a coin
 * price. Ownership is read from the ItemStorage singleton only during construction, so a skin
 * bought later still appears until a new registry is created.
 */
using System.Collections.Generic;
using Store;

namespace Store
{
	public class StoreItemRegistry
	{
		/// <summary>
		/// Prefix for sprites directly under ShopItems, used only for the no-ads window card.
		/// </summary>
		private const string BasePath = "ShopItems/";
		
		/// <summary>
		/// Card sprite folders per tab; each item's sprite name appends a card file name to one of
		/// these.
		/// </summary>
		private const string GoldBasePath = "ShopItems/Gold/";
		private const string SkinsBasePath = "ShopItems/Themes/";
		private const string BoostsBasePath = "ShopItems/Boosts/";
		private const string ButtonsSpriteName = "ShopItems/Buttons/btn-buy-";
		private const string InsufficientButtonsSpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-";
		
		/// <summary>
		/// Each buy-button sprite has an insufficient twin under InsufficientButtons with the same
		/// suffix, and every item sets both as a pair.
		/// </summary>
		private const string BuyButton0099SpriteName = "ShopItems/Buttons/btn-buy-0-99";
		private const string BuyButton0299SpriteName = "ShopItems/Buttons/btn-buy-2-99";
		private const string BuyButton0499SpriteName = "ShopItems/Buttons/btn-buy-4-99";
		private const string BuyButton0999SpriteName = "ShopItems/Buttons/btn-buy-9-99";
		private const string BuyButton2999SpriteName = "ShopItems/Buttons/btn-buy-29-99";
		private const string BuyButton2500GoldSpriteName = "ShopItems/Buttons/btn-buy-2500";
		private const string BuyButton3750GoldSpriteName = "ShopItems/Buttons/btn-buy-3750";
		private const string BuyButton6500GoldSpriteName = "ShopItems/Buttons/btn-buy-6500";
		private const string BuyButton10000GoldSpriteName = "ShopItems/Buttons/btn-buy-10000";
		private const string BuyButton12000GoldSpriteName = "ShopItems/Buttons/btn-buy-12000";
		private const string BuyButton15000GoldSpriteName = "ShopItems/Buttons/btn-buy-15000";
		
			
		/// <summary>
		/// Twins of the buy buttons above, chosen per item alongside its normal button.
		/// </summary>
		private const string InsufficientBuyButton0099SpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-0-99";
		private const string InsufficientBuyButton0299SpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-2-99";
		private const string InsufficientBuyButton0499SpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-4-99";
		private const string InsufficientBuyButton0999SpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-9-99";
		private const string InsufficientBuyButton2999SpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-29-99";
		private const string InsufficientBuyButton2500GoldSpriteName= "ShopItems/InsufficientButtons/btn-buy-ins-2500";
		private const string InsufficientBuyButton3750GoldSpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-3750";
		private const string InsufficientBuyButton6500GoldSpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-6500";
		private const string InsufficientBuyButton10000GoldSpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-10000";
		private const string InsufficientBuyButton12000GoldSpriteName = "ShopItems/InsufficientButtons/btn-buy-ins-12000";
		private const string InsufficientBuyButton15000GoldSpriteName  = "ShopItems/InsufficientButtons/btn-buy-ins-15000";
		
		/// <summary>
		/// Read once during field initialisation, before the constructor body runs, to filter out
		/// skins that are already owned.
		/// </summary>
		private readonly ItemStorage _itemStorage = Singleton<ItemStorage>.Instance;
		/// <summary>
		/// Filled only by the constructor; the query methods return new lists and never change it.
		/// </summary>
		private readonly List<StoreItem> _items = new List<StoreItem>();

		public StoreItemRegistry()
		{
			// Starter pack: a consumable real-money item with slot size 2, the largest here. Its
			// API identifier starter_pack is granted by UnityStoreApi.ProcessStarterPack.
			_items.Add(new StoreItem.Builder("starter-pack", TabType.Premium)
				.SetApiIdentifier("starter_pack", "starter_pack")
				.SetSlotSize(2f)
				.SetSpriteName($"{GoldBasePath}card-starterpack")
				.SetBuyButtonSpriteName(BuyButton2999SpriteName)
				.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton2999SpriteName)
				.SetIsItemConsumable(true)
				.Create());

			// Skins are one-off unlocks keyed by the same string as their id. HasItem hides an
			// owned skin, so the Skins tab is empty once all five are owned.
			if (!_itemStorage.HasItem("Pixelart"))
				_items.Add(new StoreItem.Builder("Pixelart", TabType.Skins)
					.SetLocalIdentifier("Pixelart")
					.SetSpriteName($"{SkinsBasePath}card-skin-darkpixel")
					.SetBuyButtonSpriteName(BuyButton15000GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton15000GoldSpriteName)
					.SetPriceInCoins(15000)
					.SetSlotSize(1.5f)
					.Create());

			// Same pattern as above: 10000 coins, using the 10000 button sprite pair.
			if (!_itemStorage.HasItem("Spacey"))
				_items.Add(new StoreItem.Builder("Spacey", TabType.Skins)
					.SetLocalIdentifier("Spacey")
					.SetSpriteName($"{SkinsBasePath}card-skin-spacey")
					.SetBuyButtonSpriteName(BuyButton10000GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton10000GoldSpriteName)
					.SetPriceInCoins(10000)
					.SetSlotSize(1.5f)
					.Create());

			// Vice and Sasquatch share the 12000 price and its button sprites.
			if (!_itemStorage.HasItem("Vice"))
				_items.Add(new StoreItem.Builder("Vice", TabType.Skins)
					.SetLocalIdentifier("Vice")
					.SetSpriteName($"{SkinsBasePath}card-skin-vice")
					.SetBuyButtonSpriteName(BuyButton12000GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton12000GoldSpriteName)
					.SetPriceInCoins(12000)
					.SetSlotSize(1.5f)
					.Create());

			if (!_itemStorage.HasItem("Sasquatch"))
				_items.Add(new StoreItem.Builder("Sasquatch", TabType.Skins)
					.SetLocalIdentifier("Sasquatch")
					.SetSpriteName($"{SkinsBasePath}card-skin-sasquatch")
					.SetBuyButtonSpriteName(BuyButton12000GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton12000GoldSpriteName)
					.SetPriceInCoins(12000)
					.SetSlotSize(1.5f)
					.Create());

			// Sketch shares Pixelart's 15000 price and sprites, the highest coin price in the
			// catalog.
			if (!_itemStorage.HasItem("Sketch"))
				_items.Add(new StoreItem.Builder("Sketch", TabType.Skins)
					.SetLocalIdentifier("Sketch")
					.SetSpriteName($"{SkinsBasePath}card-skin-sketch")
					.SetBuyButtonSpriteName(BuyButton15000GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton15000GoldSpriteName)
					.SetPriceInCoins(15000)
					.SetSlotSize(1.5f)
					.Create());

			{
				// Boost packs are always listed, because they are consumable and never checked
				// against storage. Each boost type has ids ending in 3, 5 and 10, priced at 2500,
				// 3750 and 6500 coins.
				_items.Add(new StoreItem.Builder("shield-pack-3", TabType.Boosts)
					.SetLocalIdentifier("shield-pack-3")
					.SetSpriteName($"{BoostsBasePath}card-boost-shield-3")
					.SetBuyButtonSpriteName(BuyButton2500GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton2500GoldSpriteName)
					.SetPriceInCoins(2500)
					.SetIsItemConsumable(true)
					.Create());
				
				// Middle tier: 3750 coins with the 3750 sprite pair.
				_items.Add(new StoreItem.Builder("shield-pack-5", TabType.Boosts)
					.SetLocalIdentifier("shield-pack-5")
					.SetSpriteName($"{BoostsBasePath}card-boost-shield-5")
					.SetBuyButtonSpriteName(BuyButton3750GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton3750GoldSpriteName)
					.SetPriceInCoins(3750)
					.SetIsItemConsumable(true)
					.Create());
				
				// Top shield tier at 6500 coins; the bullet and lightning packs below repeat this
				// price ladder.
				_items.Add(new StoreItem.Builder("shield-pack-10", TabType.Boosts)
					.SetLocalIdentifier("shield-pack-10")
					.SetSpriteName($"{BoostsBasePath}card-boost-shield-10")
					.SetBuyButtonSpriteName(BuyButton6500GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton6500GoldSpriteName)
					.SetPriceInCoins(6500)
					.SetIsItemConsumable(true)
					.Create());
				
				// Bullet packs mirror the shield packs in price and sprite choice, and differ only
				// in their ids and card art.
				_items.Add(new StoreItem.Builder("bullet-pack-3", TabType.Boosts)
					.SetLocalIdentifier("bullet-pack-3")
					.SetSpriteName($"{BoostsBasePath}card-boost-bullets-3")
					.SetBuyButtonSpriteName(BuyButton2500GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton2500GoldSpriteName)
					.SetPriceInCoins(2500)
					.SetIsItemConsumable(true)
					.Create());
				
				_items.Add(new StoreItem.Builder("bullet-pack-5", TabType.Boosts)
					.SetLocalIdentifier("bullet-pack-5")
					.SetSpriteName($"{BoostsBasePath}card-boost-bullets-5")
					.SetBuyButtonSpriteName(BuyButton3750GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton3750GoldSpriteName)
					.SetPriceInCoins(3750)
					.SetIsItemConsumable(true)
					.Create());
				
				_items.Add(new StoreItem.Builder("bullet-pack-10", TabType.Boosts)
					.SetLocalIdentifier("bullet-pack-10")
					.SetSpriteName($"{BoostsBasePath}card-boost-bullets-10")
					.SetBuyButtonSpriteName(BuyButton6500GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton6500GoldSpriteName)
					.SetPriceInCoins(6500)
					.SetIsItemConsumable(true)
					.Create());
				
				// Lightning packs follow the same 2500/3750/6500 ladder.
				_items.Add(new StoreItem.Builder("lightning-pack-3", TabType.Boosts)
					.SetLocalIdentifier("lightning-pack-3")
					.SetSpriteName($"{BoostsBasePath}card-boost-lightning-3")
					.SetBuyButtonSpriteName(BuyButton2500GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton2500GoldSpriteName)
					.SetPriceInCoins(2500)
					.SetIsItemConsumable(true)
					.Create());
				
				_items.Add(new StoreItem.Builder("lightning-pack-5", TabType.Boosts)
					.SetLocalIdentifier("lightning-pack-5")
					.SetSpriteName($"{BoostsBasePath}card-boost-lightning-5")
					.SetBuyButtonSpriteName(BuyButton3750GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton3750GoldSpriteName)
					.SetPriceInCoins(3750)
					.SetIsItemConsumable(true)
					.Create());
				
				_items.Add(new StoreItem.Builder("lightning-pack-10", TabType.Boosts)
					.SetLocalIdentifier("lightning-pack-10")
					.SetSpriteName($"{BoostsBasePath}card-boost-lightning-10")
					.SetBuyButtonSpriteName(BuyButton6500GoldSpriteName)
					.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton6500GoldSpriteName)
					.SetPriceInCoins(6500)
					.SetIsItemConsumable(true)
					.Create());
			}

			// Gold packs are consumable real-money items. The coins they give come from
			// UnityStoreApi; for example, gold_5000 adds 5000 coins in ProcessGoldPack5000.
			_items.Add(new StoreItem.Builder("gold-5000", TabType.Coins)
				.SetApiIdentifier("gold_5000", "gold_5000")
				.SetSpriteName($"{GoldBasePath}card-gold-5000")
				.SetBuyButtonSpriteName(BuyButton0299SpriteName)
				.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton0299SpriteName)
				.SetIsItemConsumable(true)
				.Create());
			
			// gold_15000 maps to ProcessGoldPack15000, which adds 15000 coins.
			_items.Add(new StoreItem.Builder("gold-15000", TabType.Coins)
				.SetApiIdentifier("gold_15000", "gold_15000")
				.SetSpriteName($"{GoldBasePath}card-gold-15000")
				.SetBuyButtonSpriteName(BuyButton0499SpriteName)
				.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton0499SpriteName)
				.SetIsItemConsumable(true)
				.Create());
			
			// gold_45000 adds 45000 coins through ProcessGoldPack45000.
			_items.Add(new StoreItem.Builder("gold-45000", TabType.Coins)
				.SetApiIdentifier("gold_45000", "gold_45000")
				.SetSpriteName($"{GoldBasePath}card-gold-45000")
				.SetBuyButtonSpriteName(BuyButton0999SpriteName)
				.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton0999SpriteName)
				.SetIsItemConsumable(true)
				.Create());
			
			// No-ads uses a full window sprite from BasePath rather than a card, and its purchase
			// is applied by UnityStoreApi.ProcessNoAds.
			_items.Add(new StoreItem.Builder("no-ads", TabType.Coins)
				.SetApiIdentifier("no_ads", "no_ads")
				.SetSpriteName($"{BasePath}NoAdsWindow")
				.SetBuyButtonSpriteName(BuyButton0299SpriteName)
				.SetInsufficientBuyButtonSpriteName(InsufficientBuyButton0299SpriteName)
				.Create());
		}

		/// <summary>
		/// Returns a new list of one tab's items in catalog order, or an empty list when the tab
		/// has none.
		/// </summary>
		public List<StoreItem> GetItemsForTab(TabType tabType)
		{
			return _items.FindAll(item => item.TabType == tabType);
		}

		public List<StoreItem> GetItemsBeforeTab(TabType tabType)
		{
			// Compares enum values, so which tabs count as "before" depends on TabType's declared
			// order; passing the lowest value gives an empty list.
			return _items.FindAll(item => tabType > item.TabType);
		}

		/// <summary>
		/// Linear search that returns the first item whose Id equals id; every id in the catalog is
		/// distinct.
		/// </summary>
		public StoreItem? GetItemForId(string id)
		{
			return _items.Find(item => id == item.Id);
		}
	}
}
