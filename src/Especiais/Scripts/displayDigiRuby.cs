/*
 * Shows the saved "digiruby" count in this object's Text, refreshed twice a second.
 */
using UnityEngine;
using UnityEngine.UI;
public class displayDigiRuby : MonoBehaviour {

	void Start () {

		InvokeRepeating ("chama", 0f, 0.5f);
		
		
	}

	void chama()
	{
		gameObject.GetComponent<Text>().text = PlayerPrefs.GetInt("digiruby").ToString();
	}

}
