/*
 * Sound on/off toggle stored in the "som" preference. Clicking flips the preference, and
 * FixedUpdate shows the matching icon. Any value other than 1, including a missing key, counts as
 * off.
 */
using UnityEngine;

public class mudaSom : MonoBehaviour {

	public GameObject somAtivo;
	public GameObject somDesativo;

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {

		if (PlayerPrefs.GetInt ("som") == 1) {
			somAtivo.SetActive (true);
			somDesativo.SetActive (false);
		} else {
			somAtivo.SetActive (false);
			somDesativo.SetActive (true);
		}
	}

	void OnMouseDown (){
		if (PlayerPrefs.GetInt ("som") == 1) {
			PlayerPrefs.SetInt ("som",0);
		} else {
			PlayerPrefs.SetInt ("som",1);
		}
	}
}
