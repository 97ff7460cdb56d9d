/*
 * Shows the dialog and pauses the game every time an object tagged Player enters this trigger.
 */
using UnityEngine;

public class NearChickenShow : MonoBehaviour {

   public GameObject showDialog;
    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "Player")
        {
            showDialog.SetActive(true);
            Time.timeScale = 0;

        }
          
    }
}
