using UnityEngine;
using System.Collections;

public class particulaPermanente : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Detached so the particles are not moved or destroyed with the former parent.
		gameObject.transform.parent = null;
		StartCoroutine ("cancelaParticula");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator cancelaParticula () {
		yield return new WaitForSeconds (1);
		// Only new emission stops after 1 s. Live particles finish their lifetime.
		gameObject.GetComponent<ParticleSystem> ().enableEmission = false;
	}
}
