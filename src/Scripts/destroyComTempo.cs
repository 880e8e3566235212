using UnityEngine;
using System.Collections;

public class destroyComTempo : MonoBehaviour {

	public float tempo;

	// Use this for initialization
	void Start () {
		StartCoroutine ("chama");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The object lives tempo seconds from Start, then destroys itself.
	/// </summary>
	IEnumerator chama(){

		yield return new WaitForSeconds (tempo);
		Destroy (this.gameObject);

	}
}
