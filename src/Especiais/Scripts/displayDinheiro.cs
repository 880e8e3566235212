/*
 * Every half second, copies main.mainScript.dinheiro into textoDinheiro; a holds the last value
 * shown.
 */
using UnityEngine;
using UnityEngine.UI;
public class displayDinheiro : MonoBehaviour {

	public Text textoDinheiro;

	public int a;
	// Use this for initialization
	void Start () {
		InvokeRepeating ("atualiza", 0f, 0.5f);

	}
	
	void atualiza ()
	{
		a = main.mainScript.dinheiro;

		textoDinheiro.text = a.ToString ();
	
	}
}
