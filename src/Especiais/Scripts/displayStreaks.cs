using UnityEngine;

public class displayStreaks : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {

	}
}
