/*
 * Finds the next cell to play and maintains daily free-energy flags in PlayerPrefs. SetNextGame
 * reads the string stored under "Item" plus the current item id. It saves the index of the first
 * '0' among the first 12 characters as "NextGameCellId", or 12 when none of them is '0'.
 */
using UnityEngine;

/// <summary>
/// 作用：进入下一机关
/// 挂载对象：menu_xiayiguan
/// </summary>
public class SetNextGameId : MonoBehaviour {
	private int itemId;
	private int i;
	string currStarString = string.Empty;
	void Start () {
		
	}
	
	public void SetNextGame(){

        itemId = PlayerPrefs.GetInt("CurrItemId");
        currStarString = PlayerPrefs.GetString("Item" + itemId.ToString());
        char[] sourceStr = currStarString.ToCharArray();
        // For example, "110100000000" stores 2. The string needs at least 12 characters, or
        // indexing throws.
        for (i = 0; i < 12; i++)
        {
            if (sourceStr[i] == '0')
            {
                PlayerPrefs.SetInt("NextGameCellId", i);
                break;
            }
        }
      
		if (i >= 12) {
			PlayerPrefs.SetInt("NextGameCellId",12);
		}

	}

    private int day_free_energy; //用于判断玩家当天是否已经领取分享体力
    private int day_of_year; //今年到目前的天数

    void Update()
    {
        /* 用于判断玩家当天是否已经领取分享体力 */
        day_of_year = PlayerPrefs.GetInt("DAY_OF_YEAR_DAY_FREE");
        // Checked every frame. When the stored day differs from today's DayOfYear, for example 45
        // against 46, it records today and sets DAY_FREE_ENERGY to 15.
        if(day_of_year != System.DateTime.Now.DayOfYear){
            PlayerPrefs.SetInt("DAY_OF_YEAR_DAY_FREE", System.DateTime.Now.DayOfYear);
            PlayerPrefs.SetInt("DAY_FREE_ENERGY", 15); // 若两天不同则给予其 15 点体力
        }

        /* 判断朋友圈是否已经领取体力 */
        if (PlayerPrefs.GetInt("DAY_OF_YEAR_PYQ") != System.DateTime.Now.DayOfYear && PlayerPrefs.GetInt("TODAY_SHARE_ENERGY_PYQ") != 0)
        {
            PlayerPrefs.SetInt("TODAY_SHARE_ENERGY_PYQ", 0);
        }
        /* 判断好友是否已经领取体力*/
        if (PlayerPrefs.GetInt("DAY_OF_YEAR_HY") != System.DateTime.Now.DayOfYear && PlayerPrefs.GetInt("TODAY_SHARE_ENERGY_HY") != 0)
        {
            PlayerPrefs.SetInt("TODAY_SHARE_ENERGY_HY", 0);
        }
       
    }
}
