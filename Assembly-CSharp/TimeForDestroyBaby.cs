using UnityEngine;

public class TimeForDestroyBaby : MonoBehaviour {

	// Use this for initialization
	void Start () {
        //给婴儿25秒让其帮忙打死妖蛇
		Invoke("DestroyBaby",25);
	}

    //25s之后将婴儿小孩销毁
	void DestroyBaby()
	{
		Destroy (this.gameObject);
	}
}
