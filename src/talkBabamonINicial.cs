/*
 * Hides this object on load once vaiLutarComMugendramon equals 1.
 */
using UnityEngine;

public class talkBabamonINicial : MonoBehaviour {

	void Awake () {
		if (PlayerPrefs.GetInt("vaiLutarComMugendramon") == 1) {
			gameObject.SetActive(false);
		}
	}

	void Update () {
	
	}
}
