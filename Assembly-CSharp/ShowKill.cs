/*
 * Runs a timed sequence. CreateWormBegin opens the kill window and pauses after one second, shows
 * creat at two seconds, then shows worm two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ShowKill : MonoBehaviour
{

    public GameObject worm;
    public GameObject creat;
    public GameObject kill;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// 除虫功能
    /// </summary>
    public void showKillWindow()
    {
        kill.SetActive(true);
        Time.timeScale = 0;
    }
    public void CreateWormBegin()
    {
        Invoke("showKillWindow", 1);
        // Invoke counts scaled time, so the pause at one second holds CreateWorm2 back until
        // Time.timeScale is raised again.
        Invoke("CreateWorm2", 2);
    }
    void CreateWorm2()
    {
        creat.SetActive(true);
        Invoke("CreateWorm3", 2);

    }

    void CreateWorm3()
    {
        worm.SetActive(true);
    }
}
