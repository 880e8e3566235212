/*
 * Each fixed step shows mainB's remaining disk-choice seconds in this object's Text component.
 */
using UnityEngine;

public class displayTempoBatalha : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {

		gameObject.GetComponent<UnityEngine.UI.Text> ().text = mainB.mainBscript.tempoEscolhaDisksAtual.ToString ();

		
	}
}
