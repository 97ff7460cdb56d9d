/*
 * Mirrors the PlayerPrefs integer named RefreshName in this Text every frame. On each change it
 * plays the attached sound and sets the Animator's Open flag for one second.
 */
using UnityEngine;
using UnityEngine.UI; 

public class RefreshValue : MonoBehaviour {
	private AudioSource audio;
	public string RefreshName;
	private Text txt;
	private Animator animator;
	/// <summary>
	/// Start resets this to 0, so any stored value other than 0 triggers the effect on the first
	/// refresh.
	/// </summary>
	int val = -1;
	
	// Use this for initialization
	void Start () {
		val = 0;
		animator = transform.GetComponent<Animator>();
		txt = transform.GetComponent<Text>();
		audio = transform.GetComponent<AudioSource> ();
		RefreshVal ();
	}
	void Update()
	{
		RefreshVal();
	}
	public void RefreshVal()
	{
		int value = PlayerPrefs.GetInt(RefreshName);
		txt.text = value + "";
		if(value!=val)
		{
			val = value;
			txt.text = PlayerPrefs.GetInt(RefreshName) + "";
			audio.Play ();
			animator.SetBool("Open", true);
			Invoke("aniClose",1);
		}		
	}
	
	private void aniClose()
	{
		animator.SetBool("Open", false);
	}
}
