/*
 * Shows the current item's map label in this Text. It re-reads CurrItemId every frame, so it
 * follows changes made elsewhere.
 */
using UnityEngine;
using UnityEngine.UI; 

public class MapFlag : MonoBehaviour {
	private int itemId;
	private Text txt;
	// Use this for initialization
	void Start () {
		txt = transform.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		itemId = PlayerPrefs.GetInt ("CurrItemId");
		// Items 0–6 each have their own label numbered 1–7; any other id falls to the default
		// label.
		switch (itemId) {
			case 0:
				txt.text = "幽然谷(1-?)";
				break;
			case 1:
				txt.text = "魔法密林(2-?)";
				break;
			case 2:
				txt.text = "森德诺岛(3-?)";
				break;
			case 3:
				txt.text = "黑水长镇(4-?)";
				break;
			case 4:
				txt.text = "上乐村(5-?)";
				break;
			case 5:
				txt.text = "冷风凹(6-?)";
				break;
			case 6:
				txt.text = "寂静陀岭(7-?)";
				break;
			default:
				txt.text = "彩虹之颠";
				break;
		}
	}
}
