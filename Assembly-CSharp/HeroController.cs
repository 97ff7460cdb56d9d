using UnityEngine;

/// <summary>
/// The hero: the detect areas and buttons set its targets, it walks to its item and strikes its target.
/// 挂载对象：the object tagged "Player"
/// </summary>
public class HeroController : MonoBehaviour
{
    public float speed = 3f;
    public bool dontMove;
    public GameObject targetMoveTo;
    public bool pickUpKeys;
    public GameObject pickUpKeysObj;
    public bool nearToChicken;
    public GameObject target;
    // This hero's slot in 0..GlobalScript.COUNT-1: the frames on which PlayDetectArea checks.
    public int myFrameCount;

    void Update()
    {
        if (targetMoveTo && !dontMove)
        {
            transform.position = Vector3.MoveTowards(transform.position, targetMoveTo.transform.position, speed * Time.deltaTime);
        }
    }

    // No health is kept for a Tiger, so one strike kills it.
    public void ManualAttack()
    {
        if (target)
        {
            Destroy(target);
            target = null;
        }
    }

    // See-through while the Ring's skill lasts.
    public void SetAlpha()
    {
        SetRendererAlpha(gameObject, 0.5f);
    }

    public void ResetAlpha()
    {
        SetRendererAlpha(gameObject, 1f);
    }

    public static void SetRendererAlpha(GameObject obj, float alpha)
    {
        Material material = obj.GetComponent<Renderer>().material;
        Color color = material.color;
        color.a = alpha;
        material.color = color;
    }
}
