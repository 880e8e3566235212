/*
 * Shows ControladorPersonagem.personagemScript.ovosColetados as "x" followed by the count,
 * refreshed every frame.
 */
using UnityEngine;

public class displayGoldenEggs : MonoBehaviour {

	
	void Start () {
	
	}

	void Update () {

		gameObject.GetComponent<UnityEngine.UI.Text> ().text = "x"+ControladorPersonagem.personagemScript.ovosColetados;
	
	}
}
