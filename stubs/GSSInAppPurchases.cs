// Stand-in for the billing service: every purchase is answered unpaid (PurchaseCanceled).
using UnityEngine;

public interface IGSSInAppPurchases
{
    void PurchaseSuccessful(string sku);
    void PurchaseCanceled(string sku);
}

public static class GSSInAppPurchases
{
    public static void PurchaseItem(string sku, IGSSInAppPurchases listener)
    {
        Debug.Log("Purchase of " + sku + " not paid");
        listener.PurchaseCanceled(sku);
    }
}
