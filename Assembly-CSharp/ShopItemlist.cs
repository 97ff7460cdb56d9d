/*
 * Holds a list of item IDs and, in Start, retags an untagged object as "Npc_Shop". That tag must
 * be defined in the project's tags.
 */
using System.Collections.Generic;
using UnityEngine;

//添加特定类型NPC可买物的ID号方便没有可买物的NPC有可买物。
public class ShopItemlist : MonoBehaviour {
    //私有物品列表：
    public List<int> itemID = new List<int>();
    private void Start() {

        if(this.gameObject.tag == "Untagged") {

            this.gameObject.tag = "Npc_Shop";
           
        }
        
    }


}
