using UnityEngine;

public class UIRolling : MonoBehaviour {
    public RectTransform rectTransform;
    public float rollSpd = 1.5f;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.localRotation = Quaternion.Euler(transform.localEulerAngles.x, rectTransform.position.x*rollSpd, transform.localEulerAngles.z);
    }

}
