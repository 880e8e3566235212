/*
 * Keeps the chosen difficulty in the PlayerPrefs key "dificuldade", using 0 for normal and 1 for
 * hard. Every fixed step it writes the difficulty's name into textoModo.
 */
using UnityEngine;

public class setaDificuldade : MonoBehaviour {

	public UnityEngine.UI.Text textoModo;

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
	
		if (PlayerPrefs.GetInt ("dificuldade") == 0) { //normal
			textoModo.text = "Normal";

		}

		if (PlayerPrefs.GetInt ("dificuldade") == 1) { //hard
			textoModo.text = "Hard";

		}
	}

	public void setaNormalMode(){
		PlayerPrefs.SetInt ("dificuldade", 0);
	}

	public void setaHardMode(){
		PlayerPrefs.SetInt ("dificuldade", 1);
	}


}
