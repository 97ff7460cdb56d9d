/*
 * Keeps a uGUI Text in step with GlobalScript.g_score. Start shows the current score and caches it
 * in val. Update compares the score against that cache every 11th frame; on a change it updates
 * the text, plays "Score_Changed" and sets the Animator bool "Open", which aniClose clears one
 * second later.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 作用：显示游戏分数逻辑和动画
/// 挂载对象：score_txt
/// </summary>
public class Score : MonoBehaviour {
    Text txt;
    private Animator animator;
    private int val;
    // Use this for initialization
    void Start () {
        txt = transform.GetComponent<Text>();
        //分数动画初始为关
        val = GlobalScript.g_score;
        animator = transform.GetComponent<Animator>();
        txt.text = GlobalScript.g_score.ToString();

    }
    /// <summary>
    /// 分数改变时
    /// </summary>
    public void Update () {
        // Because of this polling, a change can show up to 10 frames late, and several changes
        // within that span produce only one sound.
        if(Time.frameCount % 11 == 0) {
            if(GlobalScript.g_score != val)
            {
                val = GlobalScript.g_score;
                //改变场景中的分数
                txt.text = GlobalScript.g_score.ToString();
                //最中的分数值播放声音
                SoundManager.instance.PlayingSound("Score_Changed");
                //分数动画开
                animator.SetBool("Open", true);
                Invoke("aniClose", 1);
            }
        }
	}
    //动画结束
    private void aniClose()
    {
        animator.SetBool("Open", false);
    }
}
