using UnityEngine;

//作用:获取存档金币数保存到Lbl上
public class ScoreScript : MonoBehaviour
{
    UILabel lbl;
    // Use this for initialization
    void Start()
    {
        // Needs a UILabel on this object.
        lbl = GetComponent<UILabel>();
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame, so the label follows changes made by any script.
        lbl.text = PlayerPrefs.GetInt("Money").ToString();
     }


}
