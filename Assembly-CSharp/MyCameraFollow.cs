using UnityEngine;

/// <summary>
/// While enabled, keeps the camera at its offset from the hero.
/// </summary>
public class MyCameraFollow : MonoBehaviour
{
    public Vector3 offset;
    private Transform hero;

    void Start()
    {
        hero = GameObject.FindGameObjectWithTag("Player").transform;
    }

    void Update()
    {
        transform.position = hero.position + offset;
    }
}
