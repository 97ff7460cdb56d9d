/*
 * Scrolls the main menu to the furthest unlocked item each time it is enabled. OnEnable only sets
 * a flag, and the next Update runs Refresh, which totals stars per item from PlayerPrefs and
 * applies the same unlock rule as ItemSet, item by item.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuScrollbar : MonoBehaviour {
	int i = 0;
	int j = 0;
	int itemId = 0;
	int UnlockitemId = 0;
	string currStarString = string.Empty; 
	int[] ItemStarTotal = new int[7];
	bool freshMe = false;
	void Update()
	{
		if (freshMe) {
			freshMe= false;
			Refresh();
		}
	}
	void Refresh () {
		for (i = 0; i < 7; i++) {
			currStarString = PlayerPrefs.GetString("Item"+i.ToString());
			if(currStarString.Length < 12)
			{
				currStarString = "000000000000";
				PlayerPrefs.SetString("Item"+i.ToString(),currStarString);
			}
			char[] cChar = currStarString.ToCharArray ();
			ItemStarTotal[i] = 0;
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
		UnlockitemId = 1;
		// Stops at the first locked item, so UnlockitemId is the last item that passed, or 1 when
		// item 1 fails.
		for(itemId =0;itemId<7;itemId++)
		{
			HasStarSum =0;
			for(i=0; i<itemId; i++)
			{
				HasStarSum = HasStarSum + ItemStarTotal[i];
			}
			
			if (itemId > 0) {
				if (HasStarSum >= (int)(itemId * 36 * 8.8f/10) && ItemStarTotal[itemId - 1] > 31) {
					UnlockitemId = itemId;
				}
				else
				{
					break;
				}
			}//end if itemId
		}
		// Each unlocked item moves the bar by 0.208; e.g. UnlockitemId 3 gives 0.416.
		transform.GetComponent<Scrollbar>().value = 0.208f * (UnlockitemId - 1);
	}
	void OnEnable()
	{
		freshMe = true;
	}
}
