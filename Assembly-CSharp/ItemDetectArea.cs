using UnityEngine;

/// <summary>
/// Trigger zone that tells the hero controller about nearby items, keys and the Chicken. The gizmo
/// needs a SphereCollider on this object.
/// </summary>
public class ItemDetectArea : MonoBehaviour
{
    // Can be accessed from other scripts to store the reference of another object
    [HideInInspector]
    public HeroController controller;
    public bool drawGizmos;
    public GameObject HeroPower;

    // Use this for initialization
    void Start()
    {
        controller = GameObject.FindGameObjectWithTag("Player").GetComponent<HeroController>();
    }

    // Call whenever there is an object in the trigger
    void OnTriggerEnter(Collider c) {

        if (c.gameObject.tag == "HeroItem" || c.gameObject.tag == "ChickenItem") {
            Debug.Log("xmv" + c.gameObject.tag);
            // The first item to enter stays the move target until it leaves. The flag is set with
            // it: 0 means HeroItem, 1 means ChickenItem.
            if (controller.targetMoveTo == null)
            {
                controller.targetMoveTo = c.gameObject;
                if (c.gameObject.tag == "HeroItem")
                    GlobalScript.g_hero_chicken_item = 0;
                else
                    GlobalScript.g_hero_chicken_item = 1;
            } 
           
        }

        else if (c.gameObject.tag == "Keys" && !controller.pickUpKeysObj)
        {
            // Only the first key is recorded while none is held.
            controller.pickUpKeys = true;
            controller.pickUpKeysObj = c.gameObject;
        }else if (c.gameObject.tag == "Chicken")
        {
            controller.nearToChicken = true;
        }

    }
    void OnTriggerExit(Collider c) {
        if ((c.gameObject.tag == "HeroItem" || c.gameObject.tag == "ChickenItem") && c.gameObject == controller.targetMoveTo)
        {
            controller.targetMoveTo = null;     
            // Only the move target's leaving clears it and hides HeroPower.
            HeroPower.SetActive(false);        
        }
        else if (c.gameObject.tag == "Keys")
        {
            controller.pickUpKeys = false;
            controller.pickUpKeysObj = null;
        }
        else if (c.gameObject.tag == "Chicken")
        {
            controller.nearToChicken = false;
        }

    }

    [ExecuteInEditMode]
    void OnDrawGizmosSelected()
    {
        if (drawGizmos)
        {
            Gizmos.color = new Color(1f, 0, 0, 0.3f);
            Gizmos.DrawSphere(transform.position, GetComponent<SphereCollider>().radius);
        }
    }

}
