/*
 * A coin that appears at a random x position and, when the pet touches it, adds money, shows the
 * amount gained and destroys itself.
 */
using UnityEngine;

public class moedaPref : MonoBehaviour {

	private Vector3 pos;
	private GameObject clone;
	private int a;

	// Use this for initialization
	void Start () {
		pos = gameObject.transform.position;
		// The float overload is used, so x lies between -1 and 5.5.
		pos.x = Random.Range (-1, 5.5f);
		gameObject.transform.position = pos;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D (Collider2D alvo ) {
		if (alvo.gameObject.tag == "pet") {
			// The integer overload excludes the upper bound, giving 5 to 9.
			a = Random.Range (5, 10);
			main.mainScript.dinheiro += a;
			// In these two scenes a bonus of 50 to 99 is added, doubled when "trainingManual" is
			// 1. For example, a base of 7 and a bonus of 60 adds 7 + 120, and the display shows
			// 127.
			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "lavaCore" || UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "cristalLake") {
				int comum = a;
				a = Random.Range (50, 100);
				if (PlayerPrefs.GetInt ("trainingManual") == 1) {
					a = a * 2;
				}
				main.mainScript.dinheiro += a;
				a += comum;
			}
			clone = Instantiate (main.mainScript.ganhouDinheiroPref);
			clone.gameObject.GetComponent<dinheiroUpScriptDisplay> ().quantidade = a;

			Destroy (this.gameObject);
		}
	}
}
