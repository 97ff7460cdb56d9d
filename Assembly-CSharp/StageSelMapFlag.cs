using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 作用：显示当前关卡编号
/// </summary>
public class StageSelMapFlag : MonoBehaviour {
	private int itemId;
	private int cellId;
	Text txt;
	// Use this for initialization
	void Start () {
		txt= transform.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		itemId = PlayerPrefs.GetInt ("CurrItemId");
		cellId = PlayerPrefs.GetInt ("CurrCellId");
		cellId = cellId + 1;
		// Each item holds 12 cells and cellId is 0-based, so item 1 cell 0 shows 13.
		txt.text = (itemId * 12 + cellId).ToString ();
	}
}
