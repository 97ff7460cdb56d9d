/*
 * Shows each of three stat labels only when its PlayerPrefs flag is set. Start clears all three
 * flags first, so every label begins hidden.
 */
using UnityEngine;
using UnityEngine.UI; 

public class HeroSelShowNum : MonoBehaviour {
	public GameObject txtAtk;
	public GameObject txtDef;
	public GameObject txtSpd;
	void Start () {
		ResetUseAddSelect ();
		SetShowNums ();
	}

	public void SetShowNums()
	{
		// Only an exact 1 shows the label; 0, a missing key or any other value hides it.
		if (PlayerPrefs.GetInt ("HeroUseAddAtk") == 1) {
			txtAtk.SetActive(true);
		}
		else
		{
			txtAtk.SetActive(false);
		}

		if (PlayerPrefs.GetInt ("HeroUseAddDef") == 1) {
			txtDef.SetActive(true);
		}
		else
		{
			txtDef.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("HeroUseAddSpd") == 1) {
			txtSpd.SetActive(true);
		}
		else
		{
			txtSpd.SetActive(false);
		}
	}

	private void ResetUseAddSelect(){
		PlayerPrefs.SetInt ("HeroUseAddAtk", 0);
		PlayerPrefs.SetInt ("HeroUseAddDef", 0);
		PlayerPrefs.SetInt ("HeroUseAddSpd", 0);
	}
}
