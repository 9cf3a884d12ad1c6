/*
 * Grants in-game rewards after a successful Google Play purchase. Start subscribes the handler to
 * the billing manager's success event. The handler then compares the product id with the allSkus
 * entries in order and either removes ads or writes unlock flags to PlayerPrefs.
 */
using UnityEngine;


public class DaldaLorInApps : MonoBehaviour {
    public string[] allSkus;
    public string key;
    private static DaldaLorInApps _instance;
    
    /// <summary>
    /// Searches the scene only while the cached reference is null, so this returns null if no such
    /// component exists.
    /// </summary>
    public static DaldaLorInApps Instance {
        get {
            if (_instance == null) {
                _instance = FindObjectOfType<DaldaLorInApps>();
            }
            return _instance;
        }
    }
    
    void Start () {
        GoogleIABManager.purchaseSucceededEvent += purchaseSucessEvent;
    }
    
    public void purchaseSucessEvent(GooglePurchase purchase) {
        Debug.Log ("Purchased successfully");
        // Entries are read only until one matches, so unmatched ids index allSkus up to entry 5.
        if (purchase.productId == allSkus [0]) {
            DaldaLorAdsManager.Instance.RemoveAds ();
        } else if (purchase.productId == allSkus [1]) { //ALL UNLOCK
            PlayerPrefs.SetString (gameEnum.Truck2UnLocked, "true");
            PlayerPrefs.SetString (gameEnum.Truck3UnLocked, "true");
            PlayerPrefs.SetString (gameEnum.Truck4UnLocked, "true");
            PlayerPrefs.SetString (gameEnum.Truck5UnLocked, "true");
        } else if (purchase.productId == allSkus [2]) { //ALL levels
            // Stores 10 as the unlocked-level count, overwriting any earlier value.
            PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 10);
        } else if (purchase.productId == allSkus [3]) {
            PlayerPrefs.SetString (gameEnum.Truck2UnLocked, "true");
            PlayerPrefs.SetString (gameEnum.Truck3UnLocked, "true");
            PlayerPrefs.SetString (gameEnum.Truck4UnLocked, "true");
            PlayerPrefs.SetString (gameEnum.Truck5UnLocked, "true");
            PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 10);
        } else if (purchase.productId == allSkus [4]) {
            
        } else if (purchase.productId == allSkus [5]) {
            
        }
    }
}
