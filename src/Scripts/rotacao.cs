/*
 * Spins the object about z by quantidade degrees each fixed step; a value of 2 gives 100 degrees a
 * second at the default rate.
 */
using UnityEngine;

public class rotacao : MonoBehaviour {

	public float quantidade;

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		gameObject.transform.Rotate(new Vector3(0,0,quantidade));

	}
}
