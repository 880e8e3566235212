using UnityEngine;
using UnityEngine.SceneManagement;
public class continueGame : MonoBehaviour {

	string nomeScena;

	// Use this for initialization
	void Start () {

		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void OnMouseDown()
	{
		// A click does nothing unless jogoSalvo is 1. nomeHabitat must hold a loadable scene name.
		if(PlayerPrefs.GetInt("jogoSalvo") == 1)
		{
			nomeScena = PlayerPrefs.GetString("nomeHabitat");

			SceneManager.LoadScene(nomeScena);

		}

	}
}
