// Stand-in for the EasyStoreKit iOS App Store plug-in (billing). No store is reached and nothing is paid:
// buying a known product reports it failed. Only a test's own call to SetPaidForTest makes it report
// purchases, and only those count as paid when products are restored.
using System;
using System.Collections.Generic;
using System.Linq;

public class StoreKitProduct
{
    public readonly string identifier;

    internal StoreKitProduct(string identifier)
    {
        this.identifier = identifier;
    }

    public override string ToString()
    {
        return identifier;
    }
}

public static class EasyStoreKit
{
    static string[] identifiers = new string[0];
    static readonly List<string> paid = new List<string>();
    static bool paysInTest;
    static bool canMakePayments = true;

    public static event Action<StoreKitProduct[]> productsLoadedEvent;
    public static event Action<string> transactionPurchasedEvent;
    public static event Action<string, string> transactionFailedEvent;
    public static event Action<string> transactionRestoredEvent;
    public static event Action restoreCompletedEvent;
#pragma warning disable CS0414 // Never raised here: no buyer cancels, and a restore reaches no store to fail.
    public static event Action<string> transactionCancelledEvent;
    public static event Action<string> restoreFailedEvent;
#pragma warning restore CS0414

    public static void AssignIdentifiers(string[] productIdentifiers)
    {
        identifiers = productIdentifiers ?? new string[0];
    }

    public static bool CanMakePayments()
    {
        return canMakePayments;
    }

    public static void LoadProducts()
    {
        productsLoadedEvent?.Invoke(identifiers.Select(id => new StoreKitProduct(id)).ToArray());
    }

    // False for an identifier that was not assigned, as no store event follows it.
    public static bool BuyProductWithIdentifier(string productIdentifier, int quantity)
    {
        if (!identifiers.Contains(productIdentifier))
            return false;
        if (paysInTest)
        {
            paid.Add(productIdentifier);
            transactionPurchasedEvent?.Invoke(productIdentifier);
        }
        else
            transactionFailedEvent?.Invoke(productIdentifier, "Unpaid: this stand-in reaches no store");
        return true;
    }

    public static void RestoreProducts()
    {
        foreach (string productIdentifier in paid.Distinct())
            transactionRestoredEvent?.Invoke(productIdentifier);
        restoreCompletedEvent?.Invoke();
    }

    // For tests only: whether payments are allowed on the device, and whether the store takes payment.
    public static void SetPaidForTest(bool pays, bool paymentsAllowed = true)
    {
        paysInTest = pays;
        canMakePayments = paymentsAllowed;
    }

    internal static void Reset()
    {
        identifiers = new string[0];
        paid.Clear();
        SetPaidForTest(false);
        productsLoadedEvent = null;
        transactionPurchasedEvent = null;
        transactionFailedEvent = null;
        transactionRestoredEvent = null;
        transactionCancelledEvent = null;
        restoreCompletedEvent = null;
        restoreFailedEvent = null;
    }
}
