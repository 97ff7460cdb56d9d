/*
 * Loads gameplay scenes named Level plus an id built from the stored item and cell, on Start, on
 * retry and on advancing; each call starts an async load whose progress Update copies to the
 * Slider. The id is itemId*1000+1001+cellId, so item 0 cell 0 gives Level1001 and item 2 cell 5
 * gives Level3006.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class Loading : MonoBehaviour {
	AsyncOperation async = null;  
	private Slider bar;  
	private int cellId;
	private int itemId;
	private int id;
	private string levelName = string.Empty;
	private bool progress_tag;
	void Start () {
		itemId = PlayerPrefs.GetInt ("CurrItemId");
		cellId = PlayerPrefs.GetInt("CurrCellId");
		id = itemId * 1000 + 1001 + cellId;
		levelName = "Level" + id.ToString();
		bar = transform.GetComponent<Slider> ();  
		progress_tag = false;
		StartCoroutine (loadScene ());  
	}

	public void BackToUI(){
		Application.LoadLevel("UI");
	}

	public void NextScence(){
		Time.timeScale = 1;
		itemId = PlayerPrefs.GetInt ("CurrItemId");
		cellId = PlayerPrefs.GetInt("CurrCellId");
		id = itemId * 1000 + 1001 + cellId;
		// Nothing happens once itemId exceeds 6; the new position is saved before loading so later
		// screens read it.
		if (itemId <= 6) {
			// Cells 0–10 step to the next cell; after cell 11 it moves to the next item's cell 0,
			// e.g. item 1 cell 11 becomes Level3001.
			if(cellId< 11){
				cellId = cellId + 1;
				id = itemId * 1000 + 1001 + cellId;
			}else
				if(id>=11){
					itemId = itemId+1;
					cellId = 0;
					id = itemId * 1000 + 1001 + cellId;
			    }
			PlayerPrefs.SetInt ("CurrItemId", itemId);
			PlayerPrefs.SetInt("CurrCellId", cellId);
			levelName = "Level" + id.ToString();
			bar = transform.GetComponent<Slider> ();  
			StartCoroutine (loadScene ());
		}
	}

	public void AgainScence(){
		itemId = PlayerPrefs.GetInt ("CurrItemId");
		cellId = PlayerPrefs.GetInt("CurrCellId");
		id = itemId * 1000 + 1001 + cellId;
		levelName = "Level" + id.ToString();
		bar = transform.GetComponent<Slider> (); 
		StartCoroutine (loadScene ());
		Time.timeScale = 1;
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
