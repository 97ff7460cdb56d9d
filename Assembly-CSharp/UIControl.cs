/*
 * Sets up the shop menu. Start caches the object tagged "UI", sets
 * Global.g_game_has_started_for_UI_map_move, records the screen shape on first launch and counts
 * launches. OpenUIObj deactivates every child of the UI object, then shows the object tagged
 * "UI02" and opens its animation.
 */
using UnityEngine;

/// <summary>
/// 作用：控制玩家购物菜单拉出的逻辑
/// 挂载对象：UI02
/// </summary>
public class UIControl : MonoBehaviour
{
    private Animator animator;
    public string UI_tag;
    private GameObject UI;
    private string currStarString;
    // Use this for initialization
    void Start()
    {
        animator = GetComponent<Animator>();
        UI = GameObject.FindGameObjectWithTag("UI");

        Global.g_game_has_started_for_UI_map_move = true;

        /* 区分是否为ipad */
        int playGameCount = PlayerPrefs.GetInt("PlayGameCount");
        // Runs only when the launch count is 0 or less. The float cast keeps the ratio fractional:
        // 1920/1080 ≈ 1.78 stores 1, while 2048/1536 ≈ 1.33 stores 0.
        if(playGameCount <= 0)
        {
            if((float)Screen.width / Screen.height > 1.7f)
            {
                PlayerPrefs.SetInt("ScareView", 1);// 16 - 9 的屏幕 非ipad
            }
            else
            {
                PlayerPrefs.SetInt("ScareView", 0);// 4 - 3 的屏幕 ipad
            }
        }
        playGameCount++;
        PlayerPrefs.SetInt("PlayGameCount", playGameCount);
    }

    /* 打开购物车的画面 */
    public void OpenUIObj()
    {
        // Looked up before the loop, because FindGameObjectWithTag skips inactive objects and the
        // loop may deactivate this one.
        GameObject obj = GameObject.FindGameObjectWithTag("UI02");

        foreach (Transform child in UI.transform)
        {
            child.gameObject.SetActive(false);
        }
        if (obj)
        {
            obj.SetActive(true);
            obj.GetComponent<Animator>().SetBool("Open", true);
        }
    }
    // Update is called once per frame
    void Update()
    {

    }
}
