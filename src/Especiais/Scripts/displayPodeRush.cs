using UnityEngine;
using UnityEngine.UI;
public class displayPodeRush : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The Image is hidden once manaRush reaches 25 and shown below that.
		if (ControladorPersonagem.personagemScript.manaRush >= 25)
			gameObject.GetComponent<Image> ().enabled = false;
		else
			gameObject.GetComponent<Image> ().enabled = true;
	}
}
