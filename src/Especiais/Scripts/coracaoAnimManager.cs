/*
 * Shows a heart animation, parented to this object, whenever the pet's humor has risen by at least
 * 10 since the last baseline. No heart is shown during battle. Tracking starts 2 seconds after
 * Start, when comeca takes the first baseline.
 */
using UnityEngine;

public class coracaoAnimManager : MonoBehaviour {

	public GameObject coracaoAnim;
	public GameObject angryAnimPref;
	GameObject clone;
	private bool start;
	float humorAnterior;

	// Use this for initialization
	void Start () {
		start = false;
		humorAnterior = 0;
		Invoke ("comeca", 2f);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (start)
		if (main.pet != null) {
				if (verificaSeGanhouHumor ())
				if (main.mainScript.entrouBatalha == false) {
						// The baseline moves only when a heart is shown, so small gains add up.
						// For example, 330 then 335 then 341 triggers at 341 and resets the
						// baseline there.
						humorAnterior = main.pet.GetComponent<pet> ().humor;
						clone = Instantiate (coracaoAnim);
						clone.gameObject.transform.position = gameObject.transform.position;
						clone.gameObject.transform.parent = this.gameObject.transform;
				}

				
						
			

		}
	
	}

	bool verificaSeGanhouHumor()
	{
		if (main.pet.GetComponent<pet> ().humor - humorAnterior >= 10) {
			return true;
		}

		return false;
	}

	bool verificaSePerdeuHumor()
	{
		if (main.pet.GetComponent<pet> ().humor - humorAnterior <= -10) {
			return true;
		}
		return false;
	}

	void comeca()
	{
		start = true;
		if (main.pet != null)
			humorAnterior = main.pet.GetComponent<pet> ().humor;
	}
}
