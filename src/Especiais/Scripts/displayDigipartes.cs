using UnityEngine;
using UnityEngine.UI;
public class displayDigipartes : MonoBehaviour {


	int a;

	// Use this for initialization
	void Start () {
		
	
	}
	
	// Update is called once per frame
	void Update () {

		a = PlayerPrefs.GetInt("digipart");
		gameObject.GetComponent<Text>().text = a.ToString();
		
	}
}
