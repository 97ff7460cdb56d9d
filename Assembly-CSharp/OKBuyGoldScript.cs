/*
 * Adds gold to Money for the jewel amount stored in BuyGoldUseJewel, using a fixed table, e.g. 38
 * gives 5000. Amounts not in the table add nothing, and Jewel is not changed here.
 */
using UnityEngine;

public class OKBuyGoldScript : MonoBehaviour {
	private int GetGold;
	private int gold;
	private int useJewel = 38;
	
	private void OnClick(){

		GetGold = 0;
		useJewel = PlayerPrefs.GetInt ("BuyGoldUseJewel");
		switch (useJewel) {
		case 38:
			GetGold = 5000;
			break;
		case 68:
			GetGold = 9300;
			break;
		case 128:
			GetGold = 18500;
			break;
		case 268:
			GetGold = 40500;
			break;
		case 568:
			GetGold = 89600;
			break;
		case 1188:
			GetGold = 195000;
			break;
		default:
			break;
		}
		
	
		gold = PlayerPrefs.GetInt ("Money");
		
		
		gold = gold + GetGold;
		PlayerPrefs.SetInt ("Money", gold);
		
	}
}
