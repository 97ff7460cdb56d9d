/*
 * Button handler that restores normal time, stores the menu and shop ids for the next scene, then
 * loads levelName when one is set.
 */
using UnityEngine;

public class LoadUILevel : MonoBehaviour {
	public string levelName;
	public int MainMenu_Id;
	public int ShopMenu_Id;
	
	public void OnClick(){
		Time.timeScale = 1;
		PlayerPrefs.SetInt ("MainMenuManager", MainMenu_Id);
		PlayerPrefs.SetInt ("ShopManager", ShopMenu_Id);
		if(!string.IsNullOrEmpty(levelName))
			Application.LoadLevel(levelName);
	}
	
	
}
