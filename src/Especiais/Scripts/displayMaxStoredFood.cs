/*
 * Seeds "maxStoredFood" with 10 if the key is missing, then shows its saved value twice a second.
 */
using UnityEngine;
using UnityEngine.UI;
public class displayMaxStoredFood : MonoBehaviour {

	public Text quantidade;
	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("maxStoredFood")) {
			PlayerPrefs.SetInt("maxStoredFood",10);
		}
		InvokeRepeating ("atualiza", 0f,0.5f);
		
	}

	void atualiza()
	{
		quantidade.text = PlayerPrefs.GetInt ("maxStoredFood").ToString();
	}
}
