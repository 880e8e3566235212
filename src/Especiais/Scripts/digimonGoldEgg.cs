/*
 * Each time the egg is enabled, launches it up and to the right with a random horizontal push.
 */
using UnityEngine;

public class digimonGoldEgg : MonoBehaviour {

	void OnEnable () {
		gameObject.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (Random.Range (500f, 1000f), 900f));
	}

}
