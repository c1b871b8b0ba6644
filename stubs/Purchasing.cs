// Stand-in for Unity IAP: a store with no payment behind it. Initialisation succeeds with the
// configured products; every purchase is declined. ProcessPurchase runs only when a test calls it.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing {
    public enum ProductType {
        Consumable
    }

    public enum InitializationFailureReason {
        PurchasingUnavailable
    }

    public enum PurchaseFailureReason {
        PaymentDeclined
    }

    public enum PurchaseProcessingResult {
        Complete
    }

    public class ProductDefinition {
        public string id;
        public string storeSpecificId;
    }

    public class Product {
        public readonly ProductDefinition definition;
        public readonly bool availableToPurchase = true;

        public Product(string id) {
            definition = new ProductDefinition { id = id, storeSpecificId = id };
        }
    }

    public class ProductCollection {
        internal readonly List<Product> all = new List<Product>();

        public Product WithID(string id) => all.FirstOrDefault(product => product.definition.id == id);
    }

    public class PurchaseEventArgs {
        public readonly Product purchasedProduct;

        public PurchaseEventArgs(Product purchasedProduct) => this.purchasedProduct = purchasedProduct;
    }

    public interface IExtensionProvider {
    }

    public interface IStoreController {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public interface IStoreListener {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public class IDs : IEnumerable {
        /// <summary>
        /// Store-specific ids are dropped in this stub, so a product's storeSpecificId always
        /// equals its id. Unity IAP takes the id for the current store from these entries.
        /// </summary>
        public void Add(string id, string store) {
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return Enumerable.Empty<string>().GetEnumerator();
        }
    }

    public class StandardPurchasingModule {
        public static StandardPurchasingModule Instance() => new StandardPurchasingModule();
    }

    public class ConfigurationBuilder {
        internal readonly ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module) => new ConfigurationBuilder();

        public void AddProduct(string id, ProductType type, IDs storeIds) => products.all.Add(new Product(id));
    }

    public static class UnityPurchasing {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder) {
            var controller = new DecliningStoreController(listener, builder.products);
            // In this stub, OnInitialized runs synchronously inside Initialize, before it returns.
            // Unity IAP calls it later, once the store has answered.
            listener.OnInitialized(controller, controller);
        }

        sealed class DecliningStoreController : IStoreController, IExtensionProvider {
            readonly IStoreListener _listener;

            public DecliningStoreController(IStoreListener listener, ProductCollection products) {
                _listener = listener;
                this.products = products;
            }

            public ProductCollection products { get; }

            public void InitiatePurchase(Product product) => _listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
        }
    }
}
