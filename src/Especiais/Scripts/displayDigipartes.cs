using UnityEngine;
using UnityEngine.UI;
public class displayDigipartes : MonoBehaviour {


	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {

		// Read every frame, so spending digipart shows immediately.
		gameObject.GetComponent<Text>().text = PlayerPrefs.GetInt("digipart").ToString();
		
	}
}
