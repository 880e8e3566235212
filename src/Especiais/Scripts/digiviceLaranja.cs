using UnityEngine;

public class digiviceLaranja : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown()
	{
		
		// pet and idade are seeded only when petSalvo is 0 or missing. The scene loads either way.
		if(PlayerPrefs.GetInt("petSalvo") == 0)
		{
			PlayerPrefs.SetString("pet","koromon");
			PlayerPrefs.SetInt("idade",1);
		}

		UnityEngine.SceneManagement.SceneManager.LoadScene("petScene1");
	}
}
