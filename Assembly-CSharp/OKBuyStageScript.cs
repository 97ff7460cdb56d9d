/*
 * Spends 38 jewels on the stage item chosen by BuyStageID, or shows obj when fewer than 38 are
 * held.
 */
using UnityEngine;

public class OKBuyStageScript : MonoBehaviour {
	public GameObject obj;
	private int StageId;
	private int val;
	private int jewel = 38;
	
	public void OnClick(){
		jewel = 0;
		val = 0;
		StageId = PlayerPrefs.GetInt ("BuyStageID");
		
		jewel = PlayerPrefs.GetInt ("Jewel");
		// Ids 1–3 also add one Ring, Stick or Feather; ids 4–6 only take the jewels; other ids
		// take nothing. Jewel is written back in every branch, unchanged when nothing was bought.
		if (jewel < 38) {
			obj.SetActive(true);
		} else {
			switch (StageId) {
			case 1:
				jewel = jewel - 38;
				val = PlayerPrefs.GetInt ("Ring");
				val = val + 1;
				PlayerPrefs.SetInt ("Ring", val);
				break;
			case 2:
				jewel = jewel - 38;
				val = PlayerPrefs.GetInt ("Stick");
				val = val + 1;
				PlayerPrefs.SetInt ("Stick", val);
				break;
			case 3:
				jewel = jewel - 38;
				val = PlayerPrefs.GetInt ("Feather");
				val = val + 1;
				PlayerPrefs.SetInt ("Feather", val);
				break;
			case 4:
				jewel = jewel - 38;
				break;
			case 5:
				jewel = jewel - 38;
				break;
			case 6:
				jewel = jewel - 38;
				break;
			default:
				break;
			}
		}
		PlayerPrefs.SetInt ("Jewel", jewel);
		
	}
}
