using UnityEngine;

public class desligaColiderNabatalha : MonoBehaviour {

	public Collider2D colider;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		// Checked every physics step, so the collider is off for the whole battle.
		if (main.mainScript.entrouBatalha) {
			colider.enabled = false;
		} else {
			colider.enabled = true;
		}
	}
}
