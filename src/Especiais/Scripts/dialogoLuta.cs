/*
 * Hides this dialogue in the "inTrainingPlains" scene unless "vaiLutarComMugendramon" is nonzero.
 */
using UnityEngine;

public class dialogoLuta : MonoBehaviour {

	void Awake()
	{
		if(PlayerPrefs.GetInt("vaiLutarComMugendramon")==0)
		if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "inTrainingPlains")
		{
			gameObject.SetActive(false);
		}

	}

}
