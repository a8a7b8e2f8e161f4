// Stand-in of Unity's own outside services: Unity IAP (no store: every purchase answers unpaid), Unity Ads (no ad network), Unity Analytics (events are logged) and Social sign-in (the machine account's user).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable = 0,
		NonConsumable = 1,
		Subscription = 2
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable = 0,
		NoProductsAvailable = 1,
		AppNotKnown = 2
	}

	public enum PurchaseFailureReason
	{
		PurchasingUnavailable = 0,
		ExistingPurchasePending = 1,
		ProductUnavailable = 2,
		SignatureInvalid = 3,
		UserCancelled = 4,
		PaymentDeclined = 5,
		DuplicateTransaction = 6,
		Unknown = 7
	}

	public enum PurchaseProcessingResult
	{
		Complete = 0,
		Pending = 1
	}

	public interface IPurchasingModule
	{
	}

	public abstract class AbstractPurchasingModule : IPurchasingModule
	{
	}

	public class StandardPurchasingModule : AbstractPurchasingModule
	{
		private static readonly StandardPurchasingModule s_instance = new StandardPurchasingModule();

		private StandardPurchasingModule()
		{
		}

		public static StandardPurchasingModule Instance()
		{
			return s_instance;
		}
	}

	public class ProductDefinition
	{
		public ProductDefinition(string id, ProductType type) : this(id, id, type)
		{
		}

		public ProductDefinition(string id, string storeSpecificId, ProductType type)
		{
			this.id = id;
			this.storeSpecificId = storeSpecificId;
			this.type = type;
		}

		public string id { get; }
		public string storeSpecificId { get; }
		public ProductType type { get; }
	}

	public class Product
	{
		public Product(ProductDefinition definition, bool availableToPurchase = true)
		{
			this.definition = definition;
			this.availableToPurchase = availableToPurchase;
		}

		public ProductDefinition definition { get; }
		public bool availableToPurchase { get; }
	}

	public class ProductCollection
	{
		private readonly Product[] m_all;

		public ProductCollection(IEnumerable<Product> products)
		{
			m_all = new List<Product>(products).ToArray();
		}

		/// <summary>The product with this id, or null.</summary>
		public Product WithID(string id)
		{
			foreach (Product product in m_all)
			{
				if (product.definition.id == id)
				{
					return product;
				}
			}
			return null;
		}
	}

	/// <summary>The products to sell, gathered before UnityPurchasing.Initialize.</summary>
	public class ConfigurationBuilder
	{
		private readonly List<ProductDefinition> m_products = new List<ProductDefinition>();

		private ConfigurationBuilder()
		{
		}

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			return new ConfigurationBuilder();
		}

		public IReadOnlyList<ProductDefinition> products
		{
			get { return m_products; }
		}

		/// <summary>Adds the product; an id already added is kept as it was.</summary>
		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			foreach (ProductDefinition known in m_products)
			{
				if (known.id == id)
				{
					return this;
				}
			}
			m_products.Add(new ProductDefinition(id, type));
			return this;
		}
	}

	public class PurchaseEventArgs
	{
		public PurchaseEventArgs(Product purchasedProduct)
		{
			this.purchasedProduct = purchasedProduct;
		}

		public Product purchasedProduct { get; }
	}

	public interface IStoreListener
	{
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreExtension
	{
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public static class UnityPurchasing
	{
		/// <summary>Hands the listener, at once, a store controller with the configured products.</summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (listener == null)
			{
				throw new ArgumentNullException("listener");
			}
			if (builder == null)
			{
				throw new ArgumentNullException("builder");
			}
			List<Product> products = new List<Product>();
			foreach (ProductDefinition definition in builder.products)
			{
				products.Add(new Product(definition));
			}
			listener.OnInitialized(new StoreController(listener, new ProductCollection(products)), new ExtensionProvider());
		}

		/// <summary>There is no store here: every purchase answers unpaid and ProcessPurchase is never called.</summary>
		private sealed class StoreController : IStoreController
		{
			private readonly IStoreListener m_listener;

			public StoreController(IStoreListener listener, ProductCollection products)
			{
				m_listener = listener;
				this.products = products;
			}

			public ProductCollection products { get; }

			public void InitiatePurchase(Product product)
			{
				if (product == null)
				{
					Debug.Log("Unity IAP: InitiatePurchase with no product; nothing to buy.");
					return;
				}
				Debug.Log("Unity IAP: no store here; the purchase of '" + product.definition.id + "' fails.");
				m_listener.OnPurchaseFailed(product, PurchaseFailureReason.PurchasingUnavailable);
			}
		}

		private sealed class ExtensionProvider : IExtensionProvider
		{
			private readonly AppleExtensions m_apple = new AppleExtensions();

			public T GetExtension<T>() where T : IStoreExtension
			{
				return m_apple is T extension ? extension : default(T);
			}
		}

		private sealed class AppleExtensions : IAppleExtensions
		{
			/// <summary>There is no App Store here: nothing is restored, the answer is false.</summary>
			public void RestoreTransactions(Action<bool> callback)
			{
				if (callback != null)
				{
					callback(false);
				}
			}
		}
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult
	{
		Failed = 0,
		Skipped = 1,
		Finished = 2
	}

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	/// <summary>There is no ad network here: no ad is ever ready and showing one fails.</summary>
	public static class Advertisement
	{
		public static bool IsReady(string placementId)
		{
			return false;
		}

		public static void Show(string placementId)
		{
			Debug.Log("Unity Ads: no ad network here; no ad shown for '" + placementId + "'.");
		}

		/// <summary>Shows nothing and reports ShowResult.Failed to options.resultCallback.</summary>
		public static void Show(string placementId, ShowOptions options)
		{
			Show(placementId);
			if (options != null && options.resultCallback != null)
			{
				options.resultCallback(ShowResult.Failed);
			}
		}
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult
	{
		Ok = 0,
		NotInitialized = 1,
		AnalyticsDisabled = 2,
		TooManyItems = 3,
		SizeLimitReached = 4,
		TooManyRequests = 5,
		InvalidData = 6,
		UnsupportedPlatform = 7
	}

	public static class Analytics
	{
		/// <summary>Logs "Analytics event name: key=value, ..." through Debug.Log.</summary>
		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			if (string.IsNullOrEmpty(customEventName))
			{
				return AnalyticsResult.InvalidData;
			}
			List<string> pairs = new List<string>();
			if (eventData != null)
			{
				foreach (KeyValuePair<string, object> item in eventData)
				{
					pairs.Add(item.Key + "=" + (item.Value == null ? "null" : item.Value.ToString()));
				}
			}
			Debug.Log("Analytics event " + customEventName + ": " + string.Join(", ", pairs));
			return AnalyticsResult.Ok;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		void Authenticate(Action<bool> callback);
	}
}

namespace UnityEngine
{
	/// <summary>Social sign-in: the local user is the machine account's user.</summary>
	public static class Social
	{
		private static readonly LocalUser s_localUser = new LocalUser();

		public static ILocalUser localUser
		{
			get { return s_localUser; }
		}

		/// <summary>Signs the local user out.</summary>
		internal static void Reset()
		{
			s_localUser.SignOut();
		}

		private sealed class LocalUser : ILocalUser
		{
			public string userName { get; private set; } = string.Empty;
			public string id { get; private set; } = string.Empty;
			public bool authenticated { get; private set; }

			/// <summary>
			/// Signs in Environment.UserName with the id "local-" + the hex of the first 8 bytes of
			/// the SHA-256 of its UTF-8 bytes, then calls back true; with no user name it calls back false.
			/// </summary>
			public void Authenticate(Action<bool> callback)
			{
				string name = Environment.UserName;
				if (string.IsNullOrEmpty(name))
				{
					SignOut();
				}
				else
				{
					byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(name));
					userName = name;
					id = "local-" + Convert.ToHexStringLower(hash, 0, 8);
					authenticated = true;
				}
				if (callback != null)
				{
					callback(authenticated);
				}
			}

			public void SignOut()
			{
				userName = string.Empty;
				id = string.Empty;
				authenticated = false;
			}
		}
	}
}
