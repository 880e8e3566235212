/*
 * Every physics step, mutes this object's AudioSource unless the som preference is exactly 1.
 */
using UnityEngine;

public class somScript : MonoBehaviour {
	void OnEnable () {
	
	}
	
	void FixedUpdate () {
		if(PlayerPrefs.GetInt("som") == 1)
		{
			gameObject.GetComponent<AudioSource>().mute = false;
		}
		else{
			gameObject.GetComponent<AudioSource>().mute = true;
		}
	}
}
