using UnityEngine;

/// <summary>
/// 作用：用苹果商店购买玉石
/// 挂载对象：the object tagged "IOSPay"
/// </summary>
public class IosPay : MonoBehaviour
{
    public string[] productIdentifiers;
    // Jewels of each product, as OkBuy shows them for cells 0-4.
    public int[] productJewels = new int[] { 60, 315, 660, 1472, 3096 };
    [HideInInspector]
    public int pay_item_id;

    void Start()
    {
        EasyStoreKit.transactionPurchasedEvent += TransactionPurchased;
        EasyStoreKit.AssignIdentifiers(productIdentifiers);
    }

    public void BuyProduct()
    {
        EasyStoreKit.BuyProductWithIdentifier(productIdentifiers[pay_item_id], 1);
    }

    // Jewels come only when the store says the product is paid for.
    void TransactionPurchased(string productIdentifier)
    {
        int index = System.Array.IndexOf(productIdentifiers, productIdentifier);
        if (index >= 0)
        {
            PlayerPrefs.SetInt("Jewel", PlayerPrefs.GetInt("Jewel") + productJewels[index]);
        }
    }
}
