/*
 * Connects the game to Unity IAP: the constructor registers five consumable products and starts
 * asynchronous initialization, after which Unity calls back into this object. Once OnInitialized
 * stores the controller, BuyProduct can start purchases. Each completed purchase arrives in
 * ProcessPurchase, which grants coins, boosts or the no-ads flag. Before that callback, or after a
 * failed initialization, purchase requests are only logged.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using Store;

namespace Store
{
    public class UnityStoreApi : IStoreListener, IStoreApi
    {
        /// <summary>
        /// Both stay null until OnInitialized, and IsInitialized checks them together.
        /// </summary>
        private IStoreController _storeController;
        private IExtensionProvider _storeExtensionProvider;

        public UnityStoreApi()
        {
            var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

            // Each product uses the same string as its generic id and as its store-specific id for
            // both GooglePlay and MacAppStore. These ids match the API identifiers in
            // StoreItemRegistry.
            builder.AddProduct("gold_5000", ProductType.Consumable, new IDs
            {
	            { "gold_5000", "GooglePlay" },
	            { "gold_5000", "MacAppStore" }
            });
            
            builder.AddProduct("gold_15000", ProductType.Consumable, new IDs
            {
	            { "gold_15000", "GooglePlay" },
	            { "gold_15000", "MacAppStore" }
            });
            
            builder.AddProduct("gold_45000", ProductType.Consumable, new IDs
            {
	            { "gold_45000", "GooglePlay" },
	            { "gold_45000", "MacAppStore" }
            });
            
            builder.AddProduct("no_ads", ProductType.Consumable, new IDs
            {
	            { "no_ads", "GooglePlay" },
	            { "no_ads", "MacAppStore" }
            });
            
            builder.AddProduct("starter_pack", ProductType.Consumable, new IDs
            {
	            { "starter_pack", "GooglePlay" },
	            { "starter_pack", "MacAppStore" }
            });

            // Must come after all AddProduct calls, since the builder's product set is what gets
            // initialized; the result arrives later through OnInitialized or OnInitializeFailed.
            UnityPurchasing.Initialize(this, builder);
        }

        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            Debug.Log("UnityIAP Initialized");
            
            _storeController = controller;
            _storeExtensionProvider = extensions;
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
            // Only logs, so the controller stays null and later BuyProduct calls log Not
            // initialized.
            Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
        }

        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product '{0}'", args.purchasedProduct.definition.id));
            
            // Ordinal, case-sensitive comparison: the id must match exactly, so for example
            // Gold_5000 would grant nothing yet still be completed.
            if (string.Equals(args.purchasedProduct.definition.id, "gold_5000", StringComparison.Ordinal))
            {
	           ProcessGoldPack5000();
            }
            
            if (string.Equals(args.purchasedProduct.definition.id, "gold_15000", StringComparison.Ordinal))
            {
	            ProcessGoldPack15000();
            }
            
            if (string.Equals(args.purchasedProduct.definition.id, "gold_45000", StringComparison.Ordinal))
            {
	            ProcessGoldPack45000();
            }
            
            if (string.Equals(args.purchasedProduct.definition.id, "no_ads", StringComparison.Ordinal))
            {
	            ProcessNoAds();
            }
            
            if (string.Equals(args.purchasedProduct.definition.id, "starter_pack", StringComparison.Ordinal))
            {
	            ProcessStarterPack();
            }
            
            // Complete is returned for every product, including unknown ids, which tells Unity IAP
            // the transaction is finished and must not be delivered again.
            return PurchaseProcessingResult.Complete;
        }

        public void OnPurchaseFailed(Product product, PurchaseFailureReason purchaseFailureReason)
        {
            // Nothing is granted or rolled back on failure.
            Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product '{0}', PurchaseFailureReason: '{1}'", product.definition.storeSpecificId, purchaseFailureReason));
        }

        public void BuyProduct(string productId, Action onSuccessful)
        {
	        if (IsInitialized())
	        {
		        // WithID looks up by generic product id, so productId must be one of the five
		        // registered ids.
		        var product = _storeController.products.WithID(productId);

		        if (product != null && product.availableToPurchase)
		        {
			        Debug.Log(string.Format("Purchasing product asyncronously: '{0}'", product.definition.id));
			        // The purchase proceeds asynchronously; rewards are granted only when
			        // ProcessPurchase runs.
			        _storeController.InitiatePurchase(product);
			        onSuccessful();
		        }
		        else
		        {
			        Debug.Log("BuyProduct: FAIL. Not purchasing product, either is not found or is not available for purchase");
		        }
	        }
	        else
	        {
		        Debug.Log("BuyProduct FAIL. Not initialized");
	        }
        }

        private bool IsInitialized()
        {
            return _storeController != null && _storeExtensionProvider != null;
        }

        private void ProcessStarterPack()
        {
		    // Grants 150000 coins plus 7 of each boost, using the same boost names that PickupView
		    // increments by one.
		    Singleton<ItemStorage>.Instance.AddCoins(150000);
		    Singleton<ItemStorage>.Instance.ApplyChangeToItemCount("shield-boost", 7);
		    Singleton<ItemStorage>.Instance.ApplyChangeToItemCount("bullet-boost", 7);
		    Singleton<ItemStorage>.Instance.ApplyChangeToItemCount("lightning-boost", 7);
        }
        
        private void ProcessGoldPack5000()
        {
	        // Each gold pack adds the coin amount named in its product id.
	        Singleton<ItemStorage>.Instance.AddCoins(5000);
        }
        
        private void ProcessGoldPack15000()
        {
	        Singleton<ItemStorage>.Instance.AddCoins(15000);
        }
        
        private void ProcessGoldPack45000()
        {
	        Singleton<ItemStorage>.Instance.AddCoins(45000);
        }

        private void ProcessNoAds()
        {
	        // Sets the shared no-ads value to true; a repeated purchase just sets it again.
	        Singleton<NoAdsProvider>.Instance.Get().SetValue(true);
        }
    }
}
