/*
 * Shows the one pet object from digimons whose pet name matches the "petAtivo" preference and
 * records it in main.pet, swapping pets whenever that preference changes.
 */
using UnityEngine;

public class mainDigimon : MonoBehaviour {

	public GameObject[] digimons;

	// Use this for initialization
	void Awake () {
		ativaPet ();
	}
	
	// Update is called once per frame
	void Update () {
		// Polls every frame, so writing a new "petAtivo" elsewhere is enough to switch pets.
		if (PlayerPrefs.GetString ("petAtivo") != main.pet.GetComponent<pet>().nome) {
			ativaPet ();
		}
	}

	void ativaPet (){
		// The current pet is hidden before searching; if no entry matches, main.pet still points
		// at that hidden pet.
		if (main.pet != null) {
			main.pet.gameObject.SetActive (false);
		}
		foreach (GameObject digis in digimons) {
			if(PlayerPrefs.GetString ("petAtivo") == digis.gameObject.GetComponent<pet>().nome){
				digis.gameObject.SetActive(true);
				main.pet = digis.gameObject;
				return;
			}
		}
	}
}
