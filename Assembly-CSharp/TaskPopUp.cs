/*
 * Pops the task panel on start and pauses the game 0.6 seconds later. ToggleActive alternates
 * between hiding the panel and resuming, and popping the panel again with a delayed pause.
 */
using UnityEngine;

public class TaskPopUp : MonoBehaviour {

    private Animator animator;
    private bool flag;
    // Use this for initialization
    void Start () {
        animator = transform.GetComponent<Animator>();
        animator.SetBool("Pop", true);
        Invoke("PauseGame",0.6f);
    }
	
	//在UI的按钮上直接调用，暂停/开始游戏
    public void ToggleActive() {

        // flag records that the previous call resumed the game. Only the call right after a resume
        // re-pops the panel; other calls while running just clear flag.
        if (Time.timeScale == 0)
        {
            flag = true;
            animator.SetBool("Pop", false);
            Time.timeScale = 1;
        }
        else
        {
            if (flag)
            {
                Invoke("PauseGame", 0.6f);
                animator.SetBool("Pop", true);


            }
            flag = false;
        }
        }

    void PauseGame()
    {
        Time.timeScale = 0;
    }


}
