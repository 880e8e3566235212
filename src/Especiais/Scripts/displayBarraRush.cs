using UnityEngine;

public class displayBarraRush : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// manaRush 0 to 100 maps to fill 0 to 1; 25 gives 0.25.
		gameObject.GetComponent<UnityEngine.UI.Image> ().fillAmount = ControladorPersonagem.personagemScript.manaRush / 100f;
	}
}
