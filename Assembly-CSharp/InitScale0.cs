using UnityEngine;

public class InitScale0 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The scene starts frozen; scaled Invokes and animations wait until some script sets
        // timeScale back to 1.
        Time.timeScale = 0;
	}
	
}
