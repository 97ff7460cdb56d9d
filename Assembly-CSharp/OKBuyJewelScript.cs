/*
 * Adds jewels to Jewel for the amount stored in BuyJewelRMB, using a fixed table, e.g. 30 gives
 * 318. Amounts not in the table add nothing.
 */
using UnityEngine;

public class OKBuyJewelScript : MonoBehaviour {
	private int GetJewel;
	private int jewel;
	private int useMoney = 6;
	
	private void OnClick(){
		GetJewel = 0;
		useMoney = PlayerPrefs.GetInt ("BuyJewelRMB");
		
		switch (useMoney) {
		case 6:
			GetJewel = 60;
			break;
		case 30:
			GetJewel = 318;
			break;
		case 108:
			GetJewel = 1188;
			break;
		case 288:
			GetJewel = 3288;
			break;
		case 588:
			GetJewel = 7188;
			break;
		default:
			break;
		}
		
		jewel = PlayerPrefs.GetInt ("Jewel");
		jewel = jewel + GetJewel;
		PlayerPrefs.SetInt ("Jewel", jewel);
		
	}
}
