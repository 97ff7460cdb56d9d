/*
 * Sets whether the uGUI Button on the assigned object accepts clicks. The assigned object must
 * have a Button component.
 */
using UnityEngine;

public class EnableDisableThisButton : MonoBehaviour {

	public GameObject button;
	
	public void DisableThisButton(){
		button.GetComponent<UnityEngine.UI.Button> ().interactable = false;
	}
	
	public void EnableThisButton(){
		button.GetComponent<UnityEngine.UI.Button> ().interactable = true;
	}
}
