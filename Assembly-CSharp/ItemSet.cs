/*
 * Enables this item's button only when enough stars were earned on earlier items. OnEnable parses
 * the per-item star strings from PlayerPrefs into totals and tests them against itemId;
 * SetCurrItemId stores this item as the current one.
 */
using UnityEngine;
using UnityEngine.UI; 

public class ItemSet : MonoBehaviour {
	public int itemId;
	int i = 0;
	int j = 0;
	string currStarString = string.Empty; 
	int[] ItemStarTotal = new int[7];
	public void SetCurrItemId()
	{
		PlayerPrefs.SetInt ("CurrItemId", itemId);
	}

	private void OnEnable()
	{
		for (i = 0; i < 7; i++) {
			currStarString = PlayerPrefs.GetString("Item"+i.ToString());
			// A missing or short string is replaced and saved as twelve zeros, so the fixed
			// twelve-character loop below stays in range.
			if(currStarString.Length < 12)
			{
				currStarString = "000000000000";
				PlayerPrefs.SetString("Item"+i.ToString(),currStarString);
			}
			char[] cChar = currStarString.ToCharArray ();
			ItemStarTotal[i] = 0;
			// Characters 1, 2 and 3 add their digit and anything else adds nothing, so an item
			// totals at most 36.
			for(j=0;j<12;j++)
			{
				if(cChar[j] == '1')
				{
					ItemStarTotal[i] = ItemStarTotal[i]+1;
				}
				else if(cChar[j] == '2')
				{
					ItemStarTotal[i] = ItemStarTotal[i]+2;
				}
				else if(cChar[j] == '3')
				{
					ItemStarTotal[i] = ItemStarTotal[i]+3;
				}
			}
		}
		int HasStarSum = 0;
		for (i = 0; i<itemId; i++) {
			HasStarSum = HasStarSum + ItemStarTotal[i];
		}

		if (itemId > 0) {
			// Example: itemId 2 needs (int)(2*36*8.8/10) = 63 stars across items 0 and 1, and more
			// than 31 on item 1 alone.
			if (HasStarSum >= (int)(itemId * 36 *8.8f/10) && ItemStarTotal[itemId - 1] > 31) {
				GetComponent<Button> ().interactable = true;
			} else {
				GetComponent<Button> ().interactable = false;
			}
		}
	}
}
