/*
 * Loads the scene named "Loading", which must be included in the build settings.
 */
using UnityEngine;

public class TurnLoading : MonoBehaviour {

	public void Loading()
	{
		Application.LoadLevel("Loading");
	}
}
