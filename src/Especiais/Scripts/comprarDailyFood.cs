using UnityEngine;
using UnityEngine.UI;
public class comprarDailyFood : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void upgradeFood()
	{
		// One digiruby buys one stored food, only while dailyFood is below maxStoredFood, so this
		// never pushes it past the cap.
		if(PlayerPrefs.GetInt("digiruby") >= 1 && PlayerPrefs.GetInt("dailyFood") < PlayerPrefs.GetInt("maxStoredFood"))
		{

			int op = PlayerPrefs.GetInt("digiruby");

			op--;
			PlayerPrefs.SetInt("digiruby", op);

			op = PlayerPrefs.GetInt("dailyFood");
			op++;
			PlayerPrefs.SetInt("dailyFood", op);

		}
	}
}
