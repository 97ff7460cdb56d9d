/*
 * On click, saves the Inspector value CurrentBuyStageID to PlayerPrefs under "BuyStageID".
 */
using UnityEngine;

/// <summary>
/// 作用：购物界面控件的参数设置
/// 挂载对象：ItemStage
/// </summary>
public class SetBuyStageUseJewelScript : MonoBehaviour {
    public int CurrentBuyStageID;

    public void OnClick()
    {
        PlayerPrefs.SetInt("BuyStageID", CurrentBuyStageID);
    }
}
