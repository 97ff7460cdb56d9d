/*
 * Shows the current level's running number, with twelve cells per item counted from 1: itemId*12 +
 * cellId + 1, e.g. item 2 cell 4 gives 29. It refreshes on Start and on every enable.
 */
using UnityEngine;
using UnityEngine.UI;

public class RiskPlace : MonoBehaviour {
	int itemId;
	int cellId;
	private Text txt;
	void Start () {
		itemId = PlayerPrefs.GetInt ("CurrItemId");
		cellId = PlayerPrefs.GetInt("CurrCellId") + 1;
		txt = transform.GetComponent<Text>();
		txt.text = (itemId * 12 + cellId).ToString();
	}

	void OnEnable () {
		itemId = PlayerPrefs.GetInt ("CurrItemId");
		cellId = PlayerPrefs.GetInt("CurrCellId") + 1;
		txt = transform.GetComponent<Text>();
		txt.text = (itemId * 12 + cellId).ToString();
	}
}
