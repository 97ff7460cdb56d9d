/*
 * Shows the integer stored under StrName in this Text; call RefreshVal again to re-read it.
 */
using UnityEngine;
using UnityEngine.UI; 

public class NewBagPackScript : MonoBehaviour {
	private Text txt;
	public string StrName;

	// Use this for initialization
	void Start () {
		txt = GetComponent<Text> ();
		RefreshVal ();
	}
	public void RefreshVal()
	{
		txt.text = PlayerPrefs.GetInt(StrName) + "";
	}
}
