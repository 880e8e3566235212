using UnityEngine;
using UnityEngine.UI;

public class dinheiroUpScriptDisplay : MonoBehaviour {

	public int quantidade;
	public Text texto;

	bool comeca;
	// Use this for initialization
	void Start () {
		comeca= false;
		// Shows the full amount for 2 s, then counts down one per frame. "+0" is shown last, and
		// the object is destroyed once below 0.
		Invoke ("comecaStart", 2f);
		texto.text = "+" + quantidade;

		}
	
	// Update is called once per frame
	void Update () {
		if(comeca){
			if (quantidade < 0) {
				Destroy (gameObject);
			}
			texto.text = "+" + quantidade;
			quantidade--;
		}
	}

	void comecaStart()
	{
		comeca = true;
	}
}
