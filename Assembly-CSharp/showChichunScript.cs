using UnityEngine;

/// <summary>
/// 挂载对象：lbl_price_Eggs
/// </summary>
public class showChichunScript : MonoBehaviour {
    UILabel lbl;
    // Use this for initialization
    void Start()
    {
        // Only caches the label; nothing here writes to it.
        lbl = GetComponent<UILabel>();
    }


    // Update is called once per frame
    void Update()
    {

       
    }
}
