/*
 * When an object tagged Player enters this trigger, the script hides the joystick, shows the
 * effect and stops the hero from moving. Two seconds later the tiger appears. One second after
 * that the subtitle shows, the game pauses, this trigger object deactivates and the hero can move
 * again. Both delays use scaled time, so they run before the pause takes effect.
 */
using UnityEngine;

public class HeroColider : MonoBehaviour {
    public GameObject showMoveToTiger;
    public GameObject Joystick;
	public GameObject tiger;
    public GameObject Texiao;
    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "Player")
        {
            //隐藏摇杆 
            Joystick.SetActive(false);
            Texiao.SetActive(true);

            GameObject.FindGameObjectWithTag("Player").GetComponent<HeroController>().dontMove = true;
            Invoke("showTigerFuction", 2f);
        }
    }

    void showTigerFuction()
    {
        tiger.SetActive(true);
        Invoke("StopSet", 1f);
    }

    void StopSet()
    {
        //展示虎的字幕
        showMoveToTiger.SetActive(true);
        //暂停游戏
        Time.timeScale = 0;

        gameObject.SetActive(false);

        GameObject.FindGameObjectWithTag("Player").GetComponent<HeroController>().dontMove = false;
    }
}
