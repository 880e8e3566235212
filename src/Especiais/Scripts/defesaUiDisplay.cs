/*
 * Twice a second, shows the defense panel with the pet's quantidadeDefesa during battle and hides
 * it at other times.
 */
using UnityEngine;
using UnityEngine.UI;
public class defesaUiDisplay : MonoBehaviour {

	public GameObject display;
	public Text quantidadeDefesaText;

	// Use this for initialization
	void Start () {

		InvokeRepeating ("atualiza", 0f, 0.5f);
	
	}

	void atualiza()
	{
		if (main.mainScript.entrouBatalha) {
			display.gameObject.SetActive (true);
			quantidadeDefesaText.text = main.pet.GetComponent<pet> ().quantidadeDefesa.ToString ();
			

		} else {
			display.gameObject.SetActive (false);
		}
	}
}
