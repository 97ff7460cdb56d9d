/*
 * On click, saves this item's TypeId and CellId to PlayerPrefs. ScenceBuy reads the "CellId" value
 * back.
 */
using UnityEngine;

/// <summary>
/// 作用：购物界面控件的参数设置
/// 挂载对象：Item
/// </summary>
public class SetIdForBuy : MonoBehaviour
{
    public int TypeId;
    public int CellId;

    public void OnClick()
    {
        PlayerPrefs.SetInt("TypeId", TypeId);
        PlayerPrefs.SetInt("CellId", CellId);
    }
}
