/*
 * Copies quantidadeExp into the label every physics step, so later changes appear on screen.
 */
using UnityEngine;

public class textoXpUp : MonoBehaviour {

	public UnityEngine.UI.Text textoQuantidade;
	public int quantidadeExp;

	// Use this for initialization
	void Start () {
	}
	
	void FixedUpdate () {
		textoQuantidade.text = quantidadeExp.ToString ();
	}
}
