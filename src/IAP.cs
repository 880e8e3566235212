using UnityEngine;
using System;
using UnityEngine.Purchasing;
 
public class IAP : MonoBehaviour, IStoreListener
{
	
	/// <summary>
	/// Static, so the controller and extension provider outlive this component and scene reloads
	/// and are shared by every IAP instance.
	/// </summary>
	private static IStoreController m_StoreController;          // The Unity Purchasing system.
	private static IExtensionProvider m_StoreExtensionProvider; // The store-specific Purchasing subsystems.

    public MonoBehaviour _Main;

    private static System.Action<bool> restoreCompleted;
 
	//  Creates your products. Needs to be set up on store.
	private static string kItem = "passe_livre";
	
	// Google Play Store identifiers
	private static string kGooglePlayItems = "passe_livre";

    void Start()
    {
        // Skips the store set-up when an earlier IAP instance has already connected, so it runs
        // once per app run.
        if(m_StoreController == null)
        {
            InitializePurchasing();
        }
    }
    public void InitializePurchasing() 
    {
		// If we have already connected to Purchasing ...
		if (IsInitialized())
		{
			// ... we are done here.
			return;
		}
		
		// Create a builder, first passing in a suite of Unity provided stores.
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
		builder.AddProduct(kItem, ProductType.NonConsumable);
		builder.AddProduct("training_manual", ProductType.NonConsumable);
		// Returns at once. The answer comes later through OnInitialized or OnInitializeFailed, and
		// until then IsInitialized is false and buy or restore calls only log.
		UnityPurchasing.Initialize(this, builder);

	}
	
	
	private bool IsInitialized()
	{
		// Only say we are initialized if both the Purchasing references are set.
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

   // BuyNonConsumable is called when the user presses the button to buy
    public void BuyNonConsumable()
    {
        // Buy the non-consumable product using its general identifier. Expect a response either 
        // through ProcessPurchase or OnPurchaseFailed asynchronously.
        BuyProductID(kItem);
    }

    // General buy function.
    private void BuyProductID(string productId)
    {
        // Any exception from the product lookup or purchase start is logged here and never reaches
        // the button that called BuyNonConsumable.
        try
        {
            // If Purchasing has been initialized ...
            if (IsInitialized())
            {
                // ... look up the Product reference with the general product identifier and the Purchasing system's products collection.
                Product product = m_StoreController.products.WithID(productId);
                
                // If the look up found a product for this device's store and that product is ready to be sold ... 
                if (product != null && product.availableToPurchase)
                {
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                    m_StoreController.InitiatePurchase(product);
                }
                // Otherwise ...
                else
                {
                    // ... report the product look-up failure situation  
                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }
            // Otherwise ...
            else
            {
                // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or retry initialization.
                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }
        catch (Exception e)
        {
            // ... report any unexpected failure during the purchase attempt.
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
        }
    }


    // Restore purchases previously made by this customer. Some platforms automatically restore purchases, like Google. 
    // Apple currently requires explicit purchase restoration for IAP, conditionally displaying a password prompt.
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }
        
        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer || 
            Application.platform == RuntimePlatform.OSXPlayer)
        {
            // ... begin restoring purchases
            Debug.Log("RestorePurchases started ...");
            
            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            
            // The callback only reports whether the restore ran. Restored products arrive one by
            // one through ProcessPurchase, which sets the freePass flag again.
            apple.RestoreTransactions((result) =>
			{
			Debug.Log("RestorePurchases continuing: " + result +". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }
    
    
    //  
    // --- IStoreListener
    //

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.Log("OnInitialized: PASS");
        
        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;


    }


    /// <summary>
    /// Nothing here retries. InitializePurchasing is public and may be called again, and it returns
    /// early once both references are set.
    /// </summary>
    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }


    /// <summary>
    /// Only an exact, case-sensitive match on kItem grants the pass. Every other product id takes
    /// the else branch.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // The non-consumable pass has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, kItem, StringComparison.Ordinal))
        {
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // This PlayerPrefs flag is the only local record of the pass. It is written before
            // Got_Items is invoked so that method can read it.
            PlayerPrefs.SetInt("freePass", 1);

            // Calls Got_Items on _Main by name, with zero delay. Renaming that method breaks this
            // call without a compile error.
            _Main.Invoke("Got_Items", 0);
        }
        // Or ... an unknown product has been purchased by this user.
        else
        {
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
            // An unrecognized product writes 0 to Itemss_All. It is still returned as Complete
            // below.
            PlayerPrefs.SetInt("Itemss_All", 0);
        }
        
        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }


    /// <summary>
    /// Logs the store-specific id, which can differ from definition.id used in ProcessPurchase.
    /// </summary>
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }
}
