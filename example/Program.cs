// Plays Unity's part for two of the game's scenes on the stand-in engine: the shop, then the Loading scene.
using System;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static void Main()
    {
        // Shop: the "IOSPay" object, and a shop item whose uGUI button runs SetIdForBuy then OkBuy.
        GameObject pay = new GameObject("IOSPay") { tag = "IOSPay" };
        pay.AddComponent<IosPay>().productIdentifiers = new[] { "jewel60", "jewel315", "jewel660", "jewel1472", "jewel3096" };
        GameObject tooFew = new GameObject("TooFewJewels");
        tooFew.SetActive(false);
        GameObject item = new GameObject("Item");
        SetIdForBuy setId = item.AddComponent<SetIdForBuy>();
        OkBuy okBuy = item.AddComponent<OkBuy>();
        okBuy.obj = tooFew;
        PlayerPrefs.SetInt("Jewel", 30);
        StandIn.Frame();

        Buy(setId, okBuy, 0, 2, "a Ring for 26 jewels");
        Buy(setId, okBuy, 0, 2, "another Ring, with too few jewels");
        Buy(setId, okBuy, 2, 0, "60 jewels from the App Store, which answers unpaid");

        // Loading: opens the stage stored in CurrItemId/CurrCellId while its Slider follows.
        PlayerPrefs.SetInt("CurrItemId", 1);
        PlayerPrefs.SetInt("CurrCellId", 4);
        GameObject loading = new GameObject("Loading");
        Slider slider = loading.AddComponent<Slider>();
        loading.AddComponent<Loading>();
        for (int frame = 1; frame <= 3; frame++)
        {
            StandIn.Frame();
            Console.WriteLine($"Loading frame {frame}: slider {slider.value}, scene \"{Application.loadedLevelName}\"");
        }
    }

    static void Buy(SetIdForBuy setId, OkBuy okBuy, int typeId, int cellId, string what)
    {
        okBuy.obj.SetActive(false);
        setId.TypeId = typeId;
        setId.CellId = cellId;
        setId.OnClick();
        okBuy.OnClick();
        Console.WriteLine($"Buy {what}: Jewel {PlayerPrefs.GetInt("Jewel")}, Ring {PlayerPrefs.GetInt("Ring")}, too-few panel shown: {okBuy.obj.activeSelf}");
    }
}
