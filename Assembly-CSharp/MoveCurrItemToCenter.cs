/*
 * Keeps the map strip sized for at least seven maps, adding MapX copies as needed. One second
 * after enabling, it slides the strip so the current level's cell sits near screen centre. The
 * target comes from a pending game id in Global, or else from the stored item and cell, and Update
 * moves the strip over one second.
 */
using UnityEngine;

public class MoveCurrItemToCenter : MonoBehaviour {
	public int ITEM_COUNT = 5;   
	private RectTransform myRectTransform;
	private int cell_id;
	private int item_id;
	private float endPosition_x;
	private float beginPosition_x;
	private bool moving;
	private int[] CellOffsetPos = new int[]{84,304,384,583,649,905,925,1108,1226,1360,1500,1580};
	private float t;
	
	public GameObject grid;
	public GameObject MapX;
	
	private Vector2 begin = new Vector2(0,0);  
	private Vector2 end = new Vector2(0,0); 
	
	int beginChildCount;
	int i;
	int j;
	void Start () {
		ITEM_COUNT = PlayerPrefs.GetInt ("MapCount");
		if(ITEM_COUNT < 7)
		{
			PlayerPrefs.SetInt("MapCount",7);
			ITEM_COUNT = 7;
		}
	}
	
	void OnEnable()
	{
		ITEM_COUNT = PlayerPrefs.GetInt ("MapCount");
		if (ITEM_COUNT < 7) {
			PlayerPrefs.SetInt ("MapCount", 7);
			ITEM_COUNT = 7;
		}

		myRectTransform = transform.GetComponent<RectTransform>();
		
		// Only missing maps are added, each 1920 units right of the previous one, and all twelve
		// of its child CellSet components get its map index.
		if(grid.transform.childCount < ITEM_COUNT)
		{
			myRectTransform.sizeDelta = new Vector2(1920*ITEM_COUNT,800);
			beginChildCount = grid.transform.childCount;
			for( i = beginChildCount; i< ITEM_COUNT;i++)
			{
				GameObject item = Instantiate (MapX, transform.position, transform.rotation) as GameObject;
				item.transform.parent = grid.transform;
				item.transform.GetComponent<RectTransform> ().localScale = new Vector2 (1, 1);
				item.GetComponent<RectTransform> ().anchoredPosition = new Vector2 ((i) * 1920, 0);
				item.name = "Map" + i.ToString ();
				for (j = 0; j < 12; j++) {
					item.transform.GetChild (j).GetComponent<CellSet> ().itemId = i;
				}
			}
			
			
		}
		Invoke("SetItemPosition",1f);
		
		moving = false;
	}
	
	private void SetItemPosition()
	{
		if (Global.g_game_has_started_for_UI_map_move) {
			Global.g_game_has_started_for_UI_map_move = false;
			// Example: id 3005 gives item 2 and cell 4; both are floored at 0.
			item_id = Global.g_next_game_id/1000-1;
			cell_id = Global.g_next_game_id%20 - 1;
			if(item_id<0)
			{
				item_id = 0;
			}
			if(cell_id<0)
			{
				cell_id = 0;
			}
		}
		else
		{
			cell_id = PlayerPrefs.GetInt ("CurrCellId");
			item_id = PlayerPrefs.GetInt ("CurrItemId");
		}
		if(cell_id<0)
		{
			cell_id = 0;
		}
		if(item_id<0)
		{
			item_id = 0;
		}

		// Each map is 1920 wide and CellOffsetPos gives the cell's x within it. For example, item
		// 1 cell 0 gives -1920+960-84 = -1044, which is then clamped between 0 and the last map's
		// start.
		endPosition_x = (0 - item_id * 1920   + 960  - CellOffsetPos[cell_id]) ;
		if(endPosition_x>0)
		{
			endPosition_x = 0;
		}
		else if(endPosition_x<0 - (ITEM_COUNT - 1 )*1920)
		{
			endPosition_x = 0 - (ITEM_COUNT - 1 )*1920;
		}
		beginPosition_x = myRectTransform.anchoredPosition.x;
		t = 0;
		moving = true;
		begin = new Vector2(beginPosition_x,0);  
		end = new Vector2(endPosition_x,0);  
	}
	void Update () {
		if (moving) {
			t = t+Time.deltaTime;
			// Lerp clamps t, so the strip lands exactly on end once one second of scaled time has
			// passed.
			myRectTransform.anchoredPosition = Vector2.Lerp (begin, end, t);
			if (t >= 1) {
				moving = false;
			}
		}
	}
}
