/*
 * Holds the ally's hp and evo and registers itself as mainB's jogador1. Each fixed step it copies
 * hp into the hpAliado and hpAliadoFundo texts.
 */
using UnityEngine;

public class jogador1 : MonoBehaviour {

	public int hp;
	public int evo;
	public string poderNormal,poderEspecial;
	public GameObject evolucaoPref;
	public GameObject spriteIdle;
	public GameObject spriteAtack;
	private GameObject hpText;
	private GameObject hpTextFundo;
	public GameObject[] disksEscolhidos;

	// Use this for initialization
	void Start () {

		evo = 0;
		hpText = GameObject.Find ("hpAliado");
		hpTextFundo = GameObject.Find ("hpAliadoFundo");
		mainB.mainBscript.jogador1 = this.gameObject;
	
	}
	
	void FixedUpdate () {

		displayHp ();

		// Once evo reaches 100, for example after clicaDiskEvo clicks add up to it, the evolved
		// prefab is spawned and this object is destroyed.
		if (evo >= 100) { //evolui:

			Instantiate (evolucaoPref);
			Destroy (this.gameObject);
		}
		
	}

	void displayHp(){

		hpText.gameObject.GetComponent<UnityEngine.UI.Text> ().text = hp.ToString ();
		hpTextFundo.gameObject.GetComponent<UnityEngine.UI.Text> ().text = hp.ToString ();

	}

}
