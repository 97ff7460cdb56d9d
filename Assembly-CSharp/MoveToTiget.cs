/*
 * Resumes normal game speed by setting Time.timeScale back to 1.
 */
using UnityEngine;

public class MoveToTiget : MonoBehaviour {

    public void TimeScaleSet1() {
     Time.timeScale = 1;
    }
}
