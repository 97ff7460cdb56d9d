/*
 * Watches for the tiger object to be destroyed. It then enables MyCameraFollow at once and, one
 * second later, shows the protect-chicken prompt and pauses the game.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TigerDeath : MonoBehaviour
{

    public GameObject tiger;
    public GameObject ShowProtectChicken;
    public GameObject CameraFollow;

    private bool waitingForDeath = true;
    // Update is called once per frame
    void Update()
    {
        // !tiger becomes true once the object is destroyed, and waitingForDeath makes this block
        // run only once.
        if (!tiger && waitingForDeath)
        {
            Invoke("ProtectChicken", 1f);
            waitingForDeath = false;
            CameraFollow.GetComponent<MyCameraFollow>().enabled = true;
        }
    }


    void ProtectChicken()
    {
        ShowProtectChicken.SetActive(true);

        Time.timeScale = 0;
    }
}
