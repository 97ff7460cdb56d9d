/*
 * On click, saves CurrentBuyJewelRMB to PlayerPrefs under "BuyJewelRMB".
 */
using UnityEngine;

/// <summary>
/// 作用：购物界面控件的参数设置
/// 挂载对象：ItemIOS
/// </summary>
public class SetBuyJewelMoneyScript : MonoBehaviour {
    public int CurrentBuyJewelRMB;

    void OnClick()
    {
        PlayerPrefs.SetInt("BuyJewelRMB", CurrentBuyJewelRMB);
    }
}
