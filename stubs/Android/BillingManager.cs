// Stand-in for the in-app billing service (the store is not available here): every purchase
// answers unpaid, so nothing is credited.
using UnityEngine;

public class BillingManager
{
    public static BillingManager instance = new BillingManager();

    /// <summary>What each product adds: 0..5 are coin packs, 6..11 are point packs.</summary>
    public static int[] COINS_ADD = { 1000, 2500, 6000, 14000, 32000, 70000, 10, 25, 60, 140, 320, 700 };

    public void callBilling(int productIndex)
    {
        Debug.Log("Billing: product " + productIndex + " not paid");
    }
}
