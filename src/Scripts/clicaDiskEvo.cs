using UnityEngine;

public class clicaDiskEvo : MonoBehaviour {

	public int quantidade; //quantidade que este disk adiciona ao EvoBar

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		
		// Adds on every click; jogador1 evolves once evo reaches 100.
		mainB.mainBscript.jogador1.gameObject.GetComponent<jogador1>().evo += quantidade; //adiciona esta quantidade à evoBar

	}

}
