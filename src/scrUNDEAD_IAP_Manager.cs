using System;
using UnityEngine;
using UnityEngine.Purchasing;


/// <summary>
/// Persistent singleton that Unity Purchasing calls back through IStoreListener for initialization
/// and purchase results.
/// </summary>
public class scrUNDEAD_IAP_Manager : MonoBehaviour, IStoreListener
{

    /* INFO_01:
     * This script handles the in-app purchases using the unity purchasing system
     * details: http://docs.unity3d.com/Manual/UnityIAP.html               
     */


    #region SETUP THE INSTANCE:

    // create private static one time instance
    private static scrUNDEAD_IAP_Manager _instance;

    // create public static instance, with actions on first access (and every following)
    public static scrUNDEAD_IAP_Manager instance
    {
        get
        {
            // If no instance exists in the loaded scenes, FindObjectOfType returns null and
            // callers get null.
            if (_instance == null)
            {

                // means the instance wasn't set in the awake function and we need to create it manually
                _instance = FindObjectOfType<scrUNDEAD_IAP_Manager>();

            }

            return _instance;
        }
    }

    private void Awake()
    {
        // check if an instance does NOT exist, or is this one
        if (_instance == null || _instance == this)
        {

            // set this instance to the one time static instance
            _instance = this;


            // don't destroy the game object on scene change, it will contain game control instances and game play manager(s)
            DontDestroyOnLoad(gameObject);
        }
        else
        {

            // This removes the whole game object, including any other components placed on it.
            Destroy(this.gameObject);
        }
    }

    #endregion


    // initial start function to reset any content and set any starting values
    void Start()
    {
        // If we haven't set up the Unity Purchasing reference
        if (myStoreController == null)
        {
            // Begin to configure our connection to Purchasing
            InitializePurchasing();
        }
    }



    #region SETUP UNITY IAP:

    // products ID's
    // same ID's for all platforms is neater
    // see ini: http://docs.unity3d.com/Manual/UnityIAPSettingUpProducts.html

    // sale items explanation and setup:
    // http://docs.unity3d.com/Manual/UnityIAPSettingUpProducts.html

    // change types
    // http://docs.unity3d.com/ScriptReference/Purchasing.ProductType.html




    private static string Gems100_UnityID = "Gems100";
    /// <summary>
    /// Each store-specific ID must match the product set up in that store, while the Unity ID is
    /// the key used by the buy methods and ProcessPurchase.
    /// </summary>
    private static string Gems100_GooglePlayID = "googleplay.landaren.consumable.gems100";
    private static string Gems100_AppleID = "apple.landaren.consumable.gems100";


    private static string Gems100_NoAds_UnityID = "Gems100_NoAds";
    private static string Gems100_NoAds_GooglePlayID = "googleplay.landaren.consumable.gems100_noads";
    private static string Gems100_NoAds_AppleID = "com.privinix.landaren.consumable.Apple.Gemm_100_NoAds";



    private static string myConsumable_UnityID = "consumable";
    private static string myNonConsumable_UnityID = "nonconsumable";
    private static string mySubscription_UnityID = "subscription";

    private static string myConsumable_AppleID = "com.unity3d.test.services.purchasing.consumable";
    private static string myNonConsumable_AppleID = "com.unity3d.test.services.purchasing.nonconsumable";
    private static string mySubscription_AppleID = "com.unity3d.test.services.purchasing.subscription";

    private static string myConsumable_GooglePlayID = "com.unity3d.test.services.purchasing.consumable";
    private static string myNonConsumable_GooglePlayID = "com.unity3d.test.services.purchasing.nonconsumable";
    private static string mySubscription_GooglePlayID = "com.unity3d.test.services.purchasing.subscription";








    // setup the unity purchasing instances
    private static IStoreController myStoreController;
    /// <summary>
    /// Static, so they are shared by all instances; both stay null until OnInitialized runs.
    /// </summary>
    private static IExtensionProvider myStoreExtensionProvider;



    // init our connections to the Unity purchasing platform
    public void InitializePurchasing()
    {
        // Prevents a second Initialize call once the store controller is already set.
        if (IsInitialized())
        {
            return;
        }



        // create the builders instance
        var myBuilder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());


        // Registered as consumable, so the same pack can be bought again.
        myBuilder.AddProduct(Gems100_UnityID, ProductType.Consumable, new IDs() { { Gems100_AppleID, AppleAppStore.Name }, { Gems100_GooglePlayID, GooglePlay.Name }, });       // add the configuration



        myBuilder.AddProduct(Gems100_NoAds_UnityID, ProductType.Consumable, new IDs() { { Gems100_NoAds_AppleID, AppleAppStore.Name }, { Gems100_NoAds_GooglePlayID, GooglePlay.Name }, });




        // Initialization is asynchronous, and the result arrives in OnInitialized or
        // OnInitializeFailed. Until then IsInitialized is false and buy requests only log a
        // failure.
        UnityPurchasing.Initialize(this, myBuilder);         // iitiatlize our config and store controller


    }






    // check if we are ready to use the in app purchaseing system
    private bool IsInitialized()
    {
        // Both references must be set before purchases or restores may use them.
        return (myStoreController != null) && (myStoreExtensionProvider != null);
    }






    // common types of purchase methods related to the platform we are on (android or apple ios)


    // in app purchases you can buy more than once    like food items , weapons, levels
    public void BuyConsumable()
    {
       BuyProductID(myConsumable_UnityID);

    } // end Buy Consumable method






    // purchase an item once, not ever for devices like ios and android mobile platforms  (still needed on those platforms)
    public void BuyNonConsumable()
    {
        BuyProductID(myNonConsumable_UnityID);

    } // end BuyNonConsumable method





    // function when buying a monthly or other recursive purchase
    public void BuySubscription()
    {
        BuyProductID(mySubscription_UnityID);

    } // end BuySubscription method









    // function when buying gems pack 100
    public void BuyConsumable_Gems100()
    {
        BuyProductID(Gems100_UnityID);

    } // end BuyConsumable_Gems100 method




    // function when purchased gems pack 100, plus NO ADS FOREVER
    public void BuyConsumable_Gems100_NoAds()
    {
        BuyProductID(Gems100_NoAds_UnityID);

    } // end BuyConsumable_Gems100_NoAds method






    /// <summary>
    /// Never throws to the caller; every failure is only logged. A started purchase reports back
    /// later through ProcessPurchase or OnPurchaseFailed.
    /// </summary>
    void BuyProductID(string productId)
    {
        try
        {
            // check we are ready to sell
            if (IsInitialized())
            {

                // get the access token for the product we are using
                Product product = myStoreController.products.WithID(productId);


                // if we got the product and its available to user platform
                // our our store controller
                // async so it shouldn't hang the game on buy

                if (product != null && product.availableToPurchase)
                { 
                    Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

                    
                    // Returns at once; the outcome is delivered through the listener callbacks,
                    // not here.
                    myStoreController.InitiatePurchase(product); 
                    
                }

                else
                {

                    Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
                }
            }

            // we are still initializing the IAP system
            // try again in a couple of frames
            else
            {

                Debug.Log("BuyProductID FAIL. Not initialized.");
            }
        }

        // something went wrong while starting the purchase
        catch (Exception e)
        {
            // The exception is swallowed, so a UI button calling a buy method keeps working.
            Debug.Log("BuyProductID: FAIL. Exception during purchase. " + e);
        }

    } // end buy function





    // the puchase has been successfully processed
    // so reward the player
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // PROCESSED GEMS BOUGHT

        if (String.Equals(args.purchasedProduct.definition.id, Gems100_UnityID, StringComparison.Ordinal))
        {
            // Products are matched by Unity ID with a case-sensitive ordinal comparison.
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));

            // add the gems to bank and save
            scrUNDEAD_SAVED_GemsManager.instance.SetSave_AddGems(scrUNDEAD_DeveloperGameSettings.instance.Get_GemsToGiveFor_PurchasingGems100());


            // show success pop up if the menu is open
            if(scrCanvas_BuyGems_Manager.instance.isActiveAndEnabled)
            {
                // The gems are already added and saved above, so the panel is only feedback and is
                // skipped when the menu is inactive.
                scrCanvas_BuyGems_Manager.instance.ShowGemsHaveBeenBoughtPanel(scrUNDEAD_DeveloperGameSettings.instance.Get_GemsToGiveFor_PurchasingGems100());
            }
        }









        else if (String.Equals(args.purchasedProduct.definition.id, Gems100_NoAds_UnityID, StringComparison.Ordinal))
        {
            // Grants the same gem count as the plain pack and also sets the ads-disabled flag.
            Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));



            // add gems to bank
            scrUNDEAD_SAVED_GemsManager.instance.SetSave_AddGems(scrUNDEAD_DeveloperGameSettings.instance.Get_GemsToGiveFor_PurchasingGems100());



            // disable ads
            scrUNDEAD_SAVED_GlobalAdsManager.instance.SetSave_HumanHasDisabledAds(true);


            // show success pop up if the menu is open
            if (scrCanvas_BuyGems_Manager.instance.isActiveAndEnabled)
            {
                scrCanvas_BuyGems_Manager.instance.ShowGemsHaveBeenBoughtPanel(scrUNDEAD_DeveloperGameSettings.instance.Get_GemsToGiveFor_PurchasingGems100());
            }
        }



        // else product was not recognized by the iap system
        else
        {
            // Every path, this one included, returns Complete, so the store treats the transaction
            // as finished.
            Debug.Log(string.Format("ProcessPurchase: FAIL. Unrecognized product: '{0}'", args.purchasedProduct.definition.id));
        }


        // return a flag indicating whether this product has completed its purchase transaction
        return PurchaseProcessingResult.Complete;
    }






    // on purchase failed or device faulty
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // Logs the store-specific ID, not the Unity ID used elsewhere.
        Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }











    // store the controller and extensions once the store is ready
    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // From here on IsInitialized returns true and buy requests can go through.
        myStoreController = controller;

        myStoreExtensionProvider = extensions;


    } // end on initailze



    // if we failed to connect to the controller
    public void OnInitializeFailed(InitializationFailureReason error)
    {


    }

    #endregion




    #region RESTORE PREVIOUS PURCHASES (NOT USED, BUT NEEDED FOR IOS DEVICES)

    // restore purchases previously made
    public void RestorePurchases()
    {


        // dont try if we havent made our connection
        if (!IsInitialized())
        {
            // Returns early because the extension provider is still null before initialization.
            Debug.Log("RestorePurchases FAIL. Not initialized.");
            return;
        }


        // check to see if the device platform we are on can handle this
        // restore is handled on IOS devices only


        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer)
        {

            // Only iPhone and macOS players get here. Any restored transactions are delivered
            // again through ProcessPurchase.
            Debug.Log("RestorePurchases started ...");



            // ask apple in the api to restore purchases for us
            var apple = myStoreExtensionProvider.GetExtension<IAppleExtensions>();

            // async function
            apple.RestoreTransactions((result) =>
            {

                // after trying to restore purchase

                Debug.Log("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");

            });

        }

        // apple function wont work so fail
        else
        {
            Debug.Log("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }

    } // end restore purchases button
    #endregion






} // class
