/*
 * Each time this object is enabled, it records in GlobalScript that the door key is held and shows
 * DoorKey.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// 作用：弹出获得侧门钥匙的提示；侧门钥匙加入
/// 挂载对象：SetSmallKey_UI
/// </summary>
public class TreasureKeyGet : MonoBehaviour
{

    public GameObject DoorKey;

    void OnEnable()
    {
        GlobalScript.g_hasDoorKey = true;
        DoorKey.SetActive(true);
    }
    

}
