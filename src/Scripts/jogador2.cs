/*
 * Enemy counterpart of the ally script: it registers as mainB's jogador2 and each fixed step
 * writes hp to the hpInimigo and hpInimigoFundo texts, while mainB lowers hp.
 */
using UnityEngine;

public class jogador2 : MonoBehaviour {

	public int hp;

	public string poderNormal,poderEspecial;

	public GameObject spriteIdle;
	public GameObject spriteAtack;
	private GameObject hpText;
	private GameObject hpTextFundo;

	// Use this for initialization
	void Start () {

		hpText = GameObject.Find ("hpInimigo");
		hpTextFundo = GameObject.Find ("hpInimigoFundo");
		// Needs mainB.mainBscript already assigned by mainB.Start when this runs.
		mainB.mainBscript.jogador2 = this.gameObject;

	}
	
	void FixedUpdate () {
		displayHp ();

		
	}

	void displayHp(){

		hpText.gameObject.GetComponent<UnityEngine.UI.Text> ().text = hp.ToString ();
		hpTextFundo.gameObject.GetComponent<UnityEngine.UI.Text> ().text = hp.ToString ();

	}
}
