/*
 * Removes this object as soon as the pet starts evolving, checked every physics step.
 */
using UnityEngine;

public class naoApareceDia : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		if (main.mainScript.estaEvoluindo == true) {
			Destroy(this.gameObject);
		}
	}
}
