/*
 * BeforeFinished waits three seconds of scaled time, then pauses the game and shows FinishedObj.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// 作用：开启游戏
/// 挂载对象：finish_bg02
/// </summary>
public class FinishShow : MonoBehaviour
{
    public GameObject FinishedObj;

    public void BeforeFinished()
    {
        Invoke("Finished",3);
    }

    void Finished()
    {
        Time.timeScale = 0;
        FinishedObj.SetActive(true);
    }
}
