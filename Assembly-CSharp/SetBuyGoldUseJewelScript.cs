/*
 * On click, saves CurrentBuyGoldJewel to PlayerPrefs under "BuyGoldUseJewel".
 */
using UnityEngine;

/// <summary>
/// 作用：购物界面控件的参数设置
/// 挂载对象：Item
/// </summary>
public class SetBuyGoldUseJewelScript : MonoBehaviour
{
    public int CurrentBuyGoldJewel;
    void OnClick()
    {
        PlayerPrefs.SetInt("BuyGoldUseJewel", CurrentBuyGoldJewel);
    }
}
