/*
 * Pauses or resumes the game by setting Time.timeScale to 0 or 1.
 */
using UnityEngine;

public class SetScale : MonoBehaviour {

    public void SetScale0() {
        Time.timeScale = 0;
    }

    public void SetScale1()
    {
        Time.timeScale = 1;
    }
}
