using UnityEngine;
using UnityEngine.UI;
public class displayDigiRuby : MonoBehaviour {

	int a;
	
	void Start () {

		InvokeRepeating ("chama", 0f, 0.5f);
		
		
	}

	void chama()
	{
		a = PlayerPrefs.GetInt("digiruby");
		gameObject.GetComponent<Text>().text = a.ToString();
	}

}
