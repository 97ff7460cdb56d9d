/*
 * Checks each frame whether the tiger object is gone. If it is, the script explodes this mesh
 * through MeshExploder, lets the protected treasure open and destroys itself, so this happens only
 * once.
 */
using UnityEngine;

public class SphereExploder : MonoBehaviour {
    public GameObject tiger;
    public GameObject protectObj;
    private CollectTreasure collectTreasure;
    private MeshExploder meshExploder;
	// Use this for initialization
	void Start () {
        meshExploder = transform.GetComponent<MeshExploder>();
        collectTreasure = protectObj.GetComponent<CollectTreasure>();


    }
	
	// Update is called once per frame
	void Update () {
        if (!tiger)
        {
            meshExploder.Explode();
            collectTreasure.canOpenTheTreasure = true;

            Destroy(this.gameObject);
        }

        
	}
}
