using UnityEngine;

public class destroySeAtacaram : MonoBehaviour {
	public GameObject[] ob;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void FixedUpdate () {

		// Self-destructs as soon as any object tagged "tiro" exists.
		ob = GameObject.FindGameObjectsWithTag ("tiro");

		if (ob.Length > 0) {
			Destroy (this.gameObject);
		}
	}
}
