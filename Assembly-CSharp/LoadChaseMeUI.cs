/*
 * Starts an asynchronous load of the scene named UI as soon as it starts, and every frame copies
 * the load progress into the Slider on the same object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class LoadChaseMeUI : MonoBehaviour {
	AsyncOperation async = null;  
	private Slider bar;  
	private string levelName = string.Empty;
	private bool progress_tag;
	public GameObject cavasIosPay;
	void Start () {
		levelName = "UI";
		bar = transform.GetComponent<Slider> ();  
		progress_tag = false;
		StartCoroutine (loadScene ());  
	}
	IEnumerator loadScene (){  
		progress_tag = true;  
		async = Application.LoadLevelAsync (levelName);
		yield return async; 
	}
	void Update(){  
		if (progress_tag) {
			bar.value = async.progress; 
		}
		
	}  
}
