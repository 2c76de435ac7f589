/*
 * Wraps Unity IAP for four store products. Start registers them once and hands the store this
 * object as its listener, the Purchase methods start a purchase by product ID, and ProcessPurchase
 * turns each completed purchase into PlayerPrefs writes. The controller and extension provider are
 * static, so initialization is shared by every instance and survives scene loads. Purchases start
 * only after OnInitialized has stored both. Cash purchases add to the same "cash" key the gun shop
 * spends.
 */
using UnityEngine;
using UnityEngine.Purchasing;

public class IAPManager : MonoBehaviour, IStoreListener
{
    
    /// <summary>
    /// Set only by OnInitialized and null until the asynchronous store setup succeeds.
    /// </summary>
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// These IDs both register products and match purchases in ProcessPurchase. Because they are
    /// writable statics, any change must happen before InitializePurchasing for the two uses to
    /// agree.
    /// </summary>
    public static string iap_removeAds = "remove_ads";
    public static string iap_unlocklevels = "unlock_levels";
    public static string iap_cash500 = "cash_500";
    public static string iap_cash1000 = "cash_1000";

	// Use this for initialization
	void Start () {

        if (m_StoreController == null)
        {
            InitializePurchasing();
        }
	}

    public void InitializePurchasing() 
    {
        if (IsInitialized())
        {
            return;
        }

        // All four products, remove_ads and unlock_levels included, are registered as consumable.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(iap_removeAds, ProductType.Consumable);
        builder.AddProduct(iap_unlocklevels, ProductType.Consumable);
        builder.AddProduct(iap_cash500, ProductType.Consumable);
        builder.AddProduct(iap_cash1000, ProductType.Consumable);
        // Returns at once; the store later calls OnInitialized or OnInitializeFailed on this
        // object.
        UnityPurchasing.Initialize(this, builder);
    }

    private bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void PurchaseRemoveADS()
    {
        BuyProductID(iap_removeAds);
    }

    public void PurchaseUnlockLevels()
    {
        BuyProductID(iap_unlocklevels);
    }

    public void PurchaseCash500()
    {
        BuyProductID(iap_cash500);
    }

    public void PurchaseCash1000()
    {
        BuyProductID(iap_cash1000);
    }
    void BuyProductID(string productId)
    {
        // If the store is not ready, or the ID is unknown or not purchasable, the call returns
        // with no purchase and no message.
        if (IsInitialized())
        {
            Product product = m_StoreController.products.WithID(productId);
            
            if (product != null && product.availableToPurchase)
            {
                Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                // The purchase is asynchronous; its result arrives later through ProcessPurchase
                // or OnPurchaseFailed.
                m_StoreController.InitiatePurchase(product);
            }
            else
            {

            }
        }
        else
        {
        }

    }

    public void RestorePurchases()
    {

        if (!IsInitialized())
        {
            return;
        }


    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {

    }

    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // IDs are compared ordinally, so case must match exactly. An unmatched ID grants nothing
        // but is still reported as complete.
        if (string.Equals(args.purchasedProduct.definition.id, iap_removeAds, System.StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("ADSUNLOCK", 1);
        }
        else if (string.Equals(args.purchasedProduct.definition.id, iap_unlocklevels, System.StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("UNLOCKLEVELS", 1);
            // Flags each level from 2 to 20 one by one, in addition to the UNLOCKLEVELS flag.
            PlayerPrefs.SetInt("Level2", 1);
            PlayerPrefs.SetInt("Level3", 1);
            PlayerPrefs.SetInt("Level4", 1);
            PlayerPrefs.SetInt("Level5", 1);
            PlayerPrefs.SetInt("Level6", 1);
            PlayerPrefs.SetInt("Level7", 1);
            PlayerPrefs.SetInt("Level8", 1);
            PlayerPrefs.SetInt("Level9", 1);
            PlayerPrefs.SetInt("Level10", 1);
            PlayerPrefs.SetInt("Level11", 1);
            PlayerPrefs.SetInt("Level12", 1);
            PlayerPrefs.SetInt("Level13", 1);
            PlayerPrefs.SetInt("Level14", 1);
            PlayerPrefs.SetInt("Level15", 1);
            PlayerPrefs.SetInt("Level16", 1);
            PlayerPrefs.SetInt("Level17", 1);
            PlayerPrefs.SetInt("Level18", 1);
            PlayerPrefs.SetInt("Level19", 1);
            PlayerPrefs.SetInt("Level20", 1);
        }
        else if(string.Equals(args.purchasedProduct.definition.id, iap_cash500, System.StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") + 500)); 
        }
        else if (string.Equals(args.purchasedProduct.definition.id, iap_cash1000, System.StringComparison.Ordinal))
        {
            PlayerPrefs.SetInt("cash", (PlayerPrefs.GetInt("cash") + 1000)); 
        }
        else
        {
        }
        // Complete tells the store the purchase is finished, so it is not delivered to
        // ProcessPurchase again.
        return PurchaseProcessingResult.Complete;
    }

    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        
    }
}
