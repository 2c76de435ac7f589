// Stand-in for Unity's in-app store (UnityEngine.Purchasing); billing is not rebuilt. The store
// starts at once with the products asked for, and every purchase answers unpaid: only a test's own
// call of the listener's ProcessPurchase delivers one.
using System.Collections.Generic;

namespace UnityEngine.Purchasing {

	/// <summary>
	/// Only Consumable exists here; Unity's ProductType also has NonConsumable and Subscription.
	/// </summary>
	public enum ProductType { Consumable }

	/// <summary>
	/// Only Complete exists; Unity's result also has Pending, which keeps a purchase open.
	/// </summary>
	public enum PurchaseProcessingResult { Complete }

	public enum InitializationFailureReason { PurchasingUnavailable }

	public enum PurchaseFailureReason { PaymentDeclined }

	public class ProductDefinition {
		public string id;
		public ProductType type;
	}

	public class Product {
		public ProductDefinition definition;
		public bool availableToPurchase;

		public Product (string id, ProductType type) {
			definition = new ProductDefinition { id = id, type = type };
		}
	}

	public class ProductCollection {
		public List<Product> all = new List<Product> ();

		public Product WithID (string id) {
			return all.Find (p => p.definition.id == id);
		}
	}

	public class PurchaseEventArgs {
		public Product purchasedProduct;

		public PurchaseEventArgs (Product purchasedProduct) {
			this.purchasedProduct = purchasedProduct;
		}
	}

	public interface IExtensionProvider {
	}

	public interface IStoreController {
		ProductCollection products { get; }
		void InitiatePurchase (Product product);
	}

	public interface IStoreListener {
		void OnInitialized (IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed (InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs args);
		void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason);
	}

	public class StandardPurchasingModule {
		public static StandardPurchasingModule Instance () {
			return new StandardPurchasingModule ();
		}
	}

	public class ConfigurationBuilder {
		public ProductCollection products = new ProductCollection ();

		/// <summary>
		/// The module argument is ignored; in Unity it configures which stores are used.
		/// </summary>
		public static ConfigurationBuilder Instance (StandardPurchasingModule module) {
			return new ConfigurationBuilder ();
		}

		public ConfigurationBuilder AddProduct (string id, ProductType type) {
			// Every product is available at once; in Unity this flag comes from the store's answer
			// after initialization.
			products.all.Add (new Product (id, type) { availableToPurchase = true });
			return this;
		}
	}

	public class StoreController : IStoreController, IExtensionProvider {
		public IStoreListener listener;
		public ProductCollection products { get; set; }
		public List<string> asked = new List<string> ();

		public void InitiatePurchase (Product product) {
			asked.Add (product.definition.id);
			listener.OnPurchaseFailed (product, PurchaseFailureReason.PaymentDeclined);
		}
	}

	public static class UnityPurchasing {
		public static StoreController store;

		public static void Initialize (IStoreListener listener, ConfigurationBuilder builder) {
			store = new StoreController { listener = listener, products = builder.products };
			listener.OnInitialized (store, store);
		}
	}
}
