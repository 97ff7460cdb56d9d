using UnityEngine;

/// <summary>
/// The treasure: once its shield is gone, the hero opens it and its prize (SetSmallKey_UI) shows.
/// </summary>
public class CollectTreasure : MonoBehaviour
{
    public bool canOpenTheTreasure;
    public GameObject prize;

    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "Player" && canOpenTheTreasure)
        {
            prize.SetActive(true);
        }
    }
}
