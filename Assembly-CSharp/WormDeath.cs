/*
 * When the worm object is destroyed, starts ShowKill's sequence at once. Four seconds later it
 * shows showHuang, pauses the game and re-enables the attack and follow buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class WormDeath : MonoBehaviour
{

    public GameObject worm;
    public GameObject showHuang;
    public GameObject createworm3;
    public GameObject attack;
    public GameObject follow;

    private bool waitingForDeath = true;
    // Update is called once per frame
    void Update()
    {
        if (!worm && waitingForDeath)
        {
            // This delay also counts scaled time, so ShowKill's pause at one second holds it until
            // the game resumes.
            Invoke("ShowHuang", 4f);
            waitingForDeath = false;
            createworm3.GetComponent<ShowKill>().CreateWormBegin();
        }


    }
    void ShowHuang()
    {
        showHuang.SetActive(true);

        Time.timeScale = 0;

        attack.GetComponent<UnityEngine.UI.Button>().interactable = true;
        follow.GetComponent<UnityEngine.UI.Button>().interactable = true;
    }
}
