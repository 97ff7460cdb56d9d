using UnityEngine;

/// <summary>
/// 作用：点击图标时各个界面显示与否
/// 挂载对象：BgSwich
/// 当前界面为去掉Shop_Tittle然后激活 Shop_Item，
/// 返回时，去掉Shop_Item然后激活 Shop_Tittle
/// </summary>
public class ShopStartScript : MonoBehaviour
{
    //gameobject object
    public GameObject activeTrueObj;
    public GameObject activeFalseObj1;
    public GameObject activeFalseObj2;


    /// <summary>
    /// Each slot may be left empty; null slots are skipped, so one panel can be shown without
    /// hiding two.
    /// </summary>
    void OnClick()
    {
        //gameobject is not null
        if (activeTrueObj != null)
        {
            //NGUI Tools SetActive(gameobject, bool)
            NGUITools.SetActive(activeTrueObj, true);
        }

        if (activeFalseObj1 != null)
        {
            //NGUI Tools SetActive(gameobject, bool)
            NGUITools.SetActive(activeFalseObj1, false);
        }

        if (activeFalseObj2 != null)
        {
            //NGUI Tools SetActive(gameobject, bool)
            NGUITools.SetActive(activeFalseObj2, false);
        }
    }
}
