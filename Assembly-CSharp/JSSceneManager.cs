/*
 * Runs a test screen for store purchases, drawn fresh on each GUI pass. Start subscribes handlers
 * to EasyStoreKit events and passes in the product identifiers set in the inspector. OnGUI then
 * draws either a wait label or the main buttons, depending on guiState. Each button that starts a
 * store request sets guiState to Loading, and the matching event handler stores its result in
 * products or message and sets it back to MainUI.
 */
using System;
[Serializable]
public class JSSceneManager : UnityEngine.MonoBehaviour
{
    public string[] productIdentifiers;
    private GUIState guiState;
    private StoreKitProduct[] products;
    private string message;
    private string restoredIdentifiers;

    public JSSceneManager()
    {
        // Starting on MainUI makes the Reassign and Load buttons usable before any request has
        // been made.
        guiState = GUIState.MainUI;
    }

    public virtual void Start()
    {
        ConfigureStoreKitEvents();
        EasyStoreKit.AssignIdentifiers(this.productIdentifiers);
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // GUI.skin can only be used inside OnGUI, so these are set on every pass; wrapping lets
        // long product text and messages fit their fixed 100-pixel rows.
        UnityEngine.GUI.skin.button.wordWrap = true;
        UnityEngine.GUI.skin.label.wordWrap = true;
        // Any guiState other than Loading or MainUI draws nothing.
        if (guiState == GUIState.Loading)
        {
            ShowLoadingUI();
        }
        else
        {
            if (guiState == GUIState.MainUI)
            {
                ShowMainUI();
            }
        }
    }

    private void ShowLoadingUI()
    {
        // Centres a 200-pixel-wide label horizontally, for example at x = 540 on a 1280-wide
        // screen, at mid-height, with a height of one fifth of the screen.
        UnityEngine.GUI.Label(new UnityEngine.Rect((UnityEngine.Screen.width - 200) * 0.5f, UnityEngine.Screen.height * 0.5f, 200, UnityEngine.Screen.height * 0.2f), "Please Wait...");
    }

    private void ShowMainUI()
    {
        var buttonHeight = 100;
        var spacer = 10;
        // Each row is 100 pixels, and the 10-pixel spacer is added once rather than per row: row 0
        // holds two half-width buttons, the message label sits at y = 110, Restore at 210, and
        // products at 310, 410, and so on.
        if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width * 0.5f, buttonHeight), "Reassign identifiers"))
        {
            EasyStoreKit.AssignIdentifiers(this.productIdentifiers);
        }

        if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.5f, 0, UnityEngine.Screen.width * 0.5f, buttonHeight), "Load Products"))
        {
            // Loading only starts if the network is reachable and payments are allowed; otherwise
            // the reason goes into message and the screen stays on MainUI.
            if (UnityEngine.Application.internetReachability != UnityEngine.NetworkReachability.NotReachable)
            {
                if (EasyStoreKit.CanMakePayments())
                {
                    // Clearing products hides the Restore and product buttons until ProductsLoaded
                    // supplies a new array.
                    products = null;
                    guiState = GUIState.Loading;
                    message = string.Empty;
                    EasyStoreKit.LoadProducts();
                }
                else
                {
                    message = "支付被禁用";
                }
            }
            else
            {
                message = "网络连接无效";
            }
        }

        UnityEngine.GUI.Label(new UnityEngine.Rect(0, buttonHeight + spacer, UnityEngine.Screen.width, buttonHeight), message);
        if (products != null)
        {
            if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, 2 * buttonHeight + spacer, UnityEngine.Screen.width, buttonHeight), "Restore Purchases"))
            {
                // Cleared so that TransactionRestored only collects identifiers from this restore.
                restoredIdentifiers = string.Empty;
                message = string.Empty;
                guiState = GUIState.Loading;
                EasyStoreKit.RestoreProducts();
            }

            var index = 3;
            foreach (var product in products)
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(0, index * buttonHeight + spacer, UnityEngine.Screen.width, buttonHeight), product.ToString()))
                {
                    message = string.Empty;
                    guiState = GUIState.Loading;
                    // A false return means no purchase started, so the screen returns to MainUI at
                    // once; otherwise a transaction event has to end Loading.
                    if (!EasyStoreKit.BuyProductWithIdentifier(product.identifier, 1))
                    {
                        message = "Invalid product identifier: " + product.identifier;
                        guiState = GUIState.MainUI;
                    }
                }

                index++;
            }
        }
    }

    private void ConfigureStoreKitEvents()
    {
        EasyStoreKit.productsLoadedEvent += this.ProductsLoaded;
        EasyStoreKit.transactionPurchasedEvent += this.TransactionPurchased;
        EasyStoreKit.transactionFailedEvent += this.TransactionFailed;
        EasyStoreKit.transactionRestoredEvent += this.TransactionRestored;
        EasyStoreKit.transactionCancelledEvent += this.TransactionCancelled;
        EasyStoreKit.restoreCompletedEvent += this.RestoreCompleted;
        EasyStoreKit.restoreFailedEvent += this.RestoreFailed;
    }

    public virtual void ProductsLoaded(StoreKitProduct[] products)
    {
        // A null array here would keep the product section hidden.
        this.products = products;
        guiState = GUIState.MainUI;
    }

    public virtual void TransactionPurchased(string productIdentifier)
    {
        message = "交易成功！";
        guiState = GUIState.MainUI;
    }

    public virtual void TransactionFailed(string productIdentifier, string errorMessage)
    {
        message = "交易失败！";
        guiState = GUIState.MainUI;
    }

    public virtual void TransactionRestored(string productIdentifier)
    {
        // Collects space-separated identifiers without leaving Loading; RestoreCompleted later
        // shows them, for example as "Restored a b ".
        restoredIdentifiers = restoredIdentifiers + productIdentifier + " ";
    }

    public virtual void TransactionCancelled(string productIdentifier)
    {
        message = "交易被取消！";
        guiState = GUIState.MainUI;
    }

    public virtual void RestoreCompleted()
    {
        guiState = GUIState.MainUI;
        message = "Restored " + restoredIdentifiers;
    }

    public virtual void RestoreFailed(string errorMessage)
    {
        guiState = GUIState.MainUI;
        message = "Restore failed: " + errorMessage;
    }

    public virtual void Main()
    {
    }
}
