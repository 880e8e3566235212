/*
 * Makes a UI Text flash corBrilho for half a second whenever its text changes, then restores its
 * starting color.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class numeroUpEfect : MonoBehaviour {

	public string atual;
	public Color corBrilho;
	private Color corInicial;
	
	// Use this for initialization
	void Start () {
		// The color stored here is the one restored after every flash.
		corInicial = gameObject.GetComponent<Text> ().color;
		atual = gameObject.GetComponent<Text> ().text;
	}
	
	void FixedUpdate () {
		// A change is detected by comparing with the last text seen. Each change starts a separate
		// coroutine, so quick repeated changes overlap their flashes.
		if (atual != gameObject.GetComponent<Text> ().text) {
			StartCoroutine ("efeito");
			atual = gameObject.GetComponent<Text> ().text;
		}
	}

	IEnumerator efeito () {
		gameObject.GetComponent<Text> ().color = corBrilho;
		yield return new WaitForSeconds (0.5f);
		gameObject.GetComponent<Text> ().color = corInicial;
	}
}
