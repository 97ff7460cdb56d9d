/*
 * Switches an on-screen control between attack and pick-up, and carries out either action through
 * the player's HeroController. Both controllers are found by tag in Start, so objects tagged
 * Player and Chicken must exist by then.
 */
using UnityEngine;


public class ManulAttack : MonoBehaviour {
	public GameObject AttackObj;
	public GameObject PickUpObj;
	[HideInInspector]public HeroController controller;
	[HideInInspector]public ChickenController chicken_ctrl;

	void Start () {
		controller = GameObject.FindGameObjectWithTag ("Player").GetComponent<HeroController> ();
		chicken_ctrl = GameObject.FindGameObjectWithTag ("Chicken").GetComponent<ChickenController> ();
	}
		
	void Update () {
		// Checked only every ninth frame. Pick-up shows when keys can be picked up, or when near
		// the chicken with a keys object set.
		if (Time.frameCount % 9 == 0) {
			if (controller.pickUpKeys) {
				PickUpObj.SetActive (true);
				AttackObj.SetActive (false);
			} else if (controller.nearToChicken && controller.pickUpKeysObj)
			{
				PickUpObj.SetActive (true);
				AttackObj.SetActive (false);
			}
			else {
				PickUpObj.SetActive (false);
				AttackObj.SetActive (true);
			}
		}
	}
	
	public void ManualAttack(){
		controller.ManualAttack ();
	}

	public void PickUp(){
		// Picking up parents the keys object to the hero at half scale, 1.5 units above it. Near
		// the chicken, the keys object is destroyed instead, the reference cleared and the
		// chicken's awayFromHero reset.
		if (controller.pickUpKeys && controller.pickUpKeysObj) {
			controller.pickUpKeysObj.transform.parent = controller.transform;
			controller.pickUpKeysObj.transform.localScale = new Vector3(0.5f,0.5f,0.5f);
			controller.pickUpKeysObj.transform.localPosition = new Vector3(0f,1.5f,0f);
			controller.pickUpKeys = false;
		} else if (controller.nearToChicken && controller.pickUpKeysObj) {
			Destroy(controller.pickUpKeysObj);
			controller.pickUpKeysObj = null;
			chicken_ctrl.awayFromHero = false;
		}
	}
}
