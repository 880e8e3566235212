using UnityEngine;
using UnityEngine.UI;

public class maxStoredFoodReached : MonoBehaviour {

	public Text texto;
	public Color vermelho;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame. At or above the cap, the label reads MAX in red.
		if (PlayerPrefs.GetInt ("dailyFood") >= PlayerPrefs.GetInt ("maxStoredFood")) {
			texto.text = "MAX";
			texto.color = vermelho;
		}
	}
}
