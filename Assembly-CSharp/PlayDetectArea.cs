/*
 * Keeps the hero controller's target on the nearest Tiger inside this trigger sphere. While Tigers
 * stay inside, a throttled check sets the target if there is none, or switches it to a Tiger
 * closer than the current one. Any Tiger leaving clears the target, whichever Tiger it was.
 */
using UnityEngine;

public class PlayDetectArea : MonoBehaviour
{

    // Can be accessed from other scripts to store the reference of another object
    [HideInInspector]
    public HeroController controller;

    public bool drawGizmos;

    // Use this for initialization
    void Start()
    {
        controller = GameObject.FindGameObjectWithTag("Player").transform.GetComponent<HeroController>();
    }

    // Call whenever there is an object in the trigger
    void OnTriggerStay(Collider c)
    {
        if (c.gameObject.tag == "Tiger")
        {
            // Runs only on frames matching the controller's slot, e.g. with COUNT 5 and
            // myFrameCount 2, on frames 2, 7, 12 and so on.
            if (Time.frameCount % GlobalScript.COUNT == controller.myFrameCount)
            {
                if (!controller.target)
                {
                    controller.target = c.gameObject;
                }
                else
                {
                    if (c.gameObject == controller.target) return;

                    // Squared distances order the same as true distances, so no square root is
                    // needed.
                    if (Vector3.SqrMagnitude(c.transform.position - transform.position) < Vector3.SqrMagnitude(controller.target.transform.position - transform.position))
                    {
                        controller.target = c.gameObject;
                    }
                }
            }
        }
    }

    void OnTriggerExit(Collider c)
    {
        if (c.gameObject.tag == "Tiger")
        {
            controller.target = null;
        }
    }

    // Draw area radius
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
