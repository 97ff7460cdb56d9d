/*
 * Handles the shop's confirm button, dispatching on the TypeId and CellId stored in PlayerPrefs.
 * Type 0 trades jewels for Feather, Stick and Ring, type 1 trades jewels for Money, and type 2
 * goes through the IosPay component. Type 3 trades jewels for energy items, and type 4 spends
 * jewels to set Global.g_unlock_game. In most paid branches, too few jewels shows obj instead.
 */
using UnityEngine;

/// <summary>
/// RequireComponent adds an IosPay to this object, though Start uses the one on the IOSPay-tagged
/// object.
/// </summary>
[RequireComponent(typeof(IosPay))]
public class OkBuy : MonoBehaviour {
	private IosPay iosPay;
	public GameObject obj;
	private int jewel;
	private int gold;
	private int CellId;
	private int TypeId;
	private int val;
	private int GetJewel;
	private int GetGold;
	private int useMoney;
	private int useJewel;
	
	private GameObject IosPayObj;
	
	void Start()
	{
		// Needs an object tagged IOSPay that carries an IosPay component, which the type 2 branch
		// calls.
		IosPayObj = GameObject.FindGameObjectWithTag ("IOSPay");
		iosPay = IosPayObj.GetComponent<IosPay> ();
	}
	
	public void OnClick(){
		CellId = PlayerPrefs.GetInt ("CellId");
		TypeId = PlayerPrefs.GetInt ("TypeId");
		// Prices are Feather 18, Stick 20, Ring 26, Feather plus Stick 36 and all three 52; cell 5
		// only deducts 18.
		if (TypeId == 0) {
			jewel = PlayerPrefs.GetInt ("Jewel");
			switch (CellId) {
			case 0:
				if (jewel < 18) {
					obj.SetActive(true);
				} else {
					jewel = jewel - 18;
					val = PlayerPrefs.GetInt ("Feather");
					val = val + 1;
					PlayerPrefs.SetInt ("Feather", val);
				}
				break;
			case 1:
				if (jewel < 20) {
					obj.SetActive(true);
				} else {
					jewel = jewel - 20;
					val = PlayerPrefs.GetInt ("Stick");
					val = val + 1;
					PlayerPrefs.SetInt ("Stick", val);
				}
				break;			
			case 2:
				if (jewel < 26) {
					obj.SetActive(true);
				} else {
					jewel = jewel - 26;
					val = PlayerPrefs.GetInt ("Ring");
					val = val + 1;
					PlayerPrefs.SetInt ("Ring", val);
				}
				break;
			case 3:
				if (jewel < 36) {
					obj.SetActive(true);
				} else {
					jewel = jewel - 36;
					val = PlayerPrefs.GetInt ("Feather");
					val = val + 1;
					PlayerPrefs.SetInt ("Feather", val);
					val = PlayerPrefs.GetInt ("Stick");
					val = val + 1;
					PlayerPrefs.SetInt ("Stick", val);
				}
				break;
			case 4:
				if (jewel < 52) {
					obj.SetActive(true);
				} else {
					jewel = jewel - 52;
					val = PlayerPrefs.GetInt ("Feather");
					val = val + 1;
					PlayerPrefs.SetInt ("Feather", val);
					val = PlayerPrefs.GetInt ("Stick");
					val = val + 1;
					PlayerPrefs.SetInt ("Stick", val);
					val = PlayerPrefs.GetInt ("Ring");
					val = val + 1;
					PlayerPrefs.SetInt ("Ring", val);
				}
				break;
				
			case 5:
					jewel = jewel - 18;
				break;
			default:
				break;
				
			}
				
				// Written back for every cell; unknown cells keep the value that was read.
				PlayerPrefs.SetInt ("Jewel", jewel);
			
		} else if (TypeId == 1) {
			
			useJewel = 0;
			GetGold = 0;
			// Every gold pack pays 100 gold per jewel, e.g. cell 2 costs 80 for 8000. An unknown
			// cell costs 0 and adds 0.
			switch (CellId) {
			case 0:
				useJewel = 10;
				GetGold = 1000;
				break;
			case 1:
				useJewel = 20;
				GetGold = 2000;
				break;			
			case 2:
				useJewel = 80;
				GetGold = 8000;
				break;
			case 3:
				useJewel = 200;
				GetGold = 20000;
				break;
			case 4:
				useJewel = 800;
				GetGold = 80000;
				break;
				
			case 5:
				useJewel = 2000;
				GetGold = 200000;
				break;
			default:
				break;
				
			}
			jewel = PlayerPrefs.GetInt ("Jewel");
			// Money and Jewel change together only when the price is covered.
			if (jewel >= useJewel) {
				
				gold = PlayerPrefs.GetInt ("Money");
				
				
				gold = gold + GetGold;
				PlayerPrefs.SetInt ("Money", gold);
				
				jewel = jewel - useJewel;
				PlayerPrefs.SetInt ("Jewel", jewel);
			} else {
				obj.SetActive(true);
			}
		} else if (TypeId == 2) {
			
			useMoney = 0;
			GetJewel = 0;
			// Cells 0–4 set pay_item_id before calling BuyProduct. Cell 5 sets the id and adds 200
			// jewels directly, without calling BuyProduct.
			switch (CellId) {
			case 0:
				iosPay.pay_item_id = 0;
				iosPay.BuyProduct();
				
				useMoney = 6;
				GetJewel = 60;
				break;
			case 1:
				iosPay.pay_item_id = 1;
				iosPay.BuyProduct();
				
				
				useMoney = 30;
				GetJewel = 315;
				break;			
			case 2:
				iosPay.pay_item_id = 2;
				iosPay.BuyProduct();
				
				
				useMoney = 60;
				GetJewel = 660;
				break;
			case 3:
				iosPay.pay_item_id = 3;
				iosPay.BuyProduct();
				
				
				useMoney = 128;
				GetJewel = 1472;
				break;
			case 4:
				iosPay.pay_item_id = 4;
				iosPay.BuyProduct();
				
				
				useMoney = 258;
				GetJewel = 3096;
				break;				
			case 5:
				iosPay.pay_item_id = 5;
				jewel = PlayerPrefs.GetInt ("Jewel");
				jewel = jewel + 200;
				PlayerPrefs.SetInt ("Jewel", jewel);
				
				break;
			default:
				break;
			}
		} else if (TypeId == 3) {
			jewel = PlayerPrefs.GetInt ("Jewel");
			// Energy1 costs 2, Energy3 5, Energy30 38 and InfinitusEnergy 58 jewels, one unit
			// each.
			switch (CellId) {
			case 0:
				if (jewel < 2) {
					obj.SetActive(true);
				} else {
					jewel = jewel - 2;
					val = PlayerPrefs.GetInt ("Energy1");
					val = val + 1;
					PlayerPrefs.SetInt ("Energy1", val);
				}
				break;
				
			case 1:
				if (jewel < 5) {
					obj.SetActive(true);
				} else {
					jewel = jewel - 5;
					val = PlayerPrefs.GetInt ("Energy3");
					val = val + 1;
					PlayerPrefs.SetInt ("Energy3", val);
				}
				break;
			case 2:
				if (jewel < 38) {
					obj.SetActive(true);
				} else {
					jewel = jewel - 38;
					val = PlayerPrefs.GetInt ("Energy30");
					val = val + 1;
					PlayerPrefs.SetInt ("Energy30", val);
				}
				break;	
			case 3:
				if (jewel < 58) {
					obj.SetActive(true);
				} else {
					jewel = jewel - 58;
					val = PlayerPrefs.GetInt ("InfinitusEnergy");
					val = val + 1;
					PlayerPrefs.SetInt ("InfinitusEnergy", val);
				}
				break;
			default:
				break;
			}
			PlayerPrefs.SetInt ("Jewel", jewel);
		} else if (TypeId==4) {
			jewel = PlayerPrefs.GetInt ("Jewel");
			if (jewel < 16) {
				obj.SetActive (true); 
			} else {
				jewel = jewel - 16;
				Global.g_unlock_game = true;
				PlayerPrefs.SetInt ("Jewel", jewel);
			}
		}
	}
}
