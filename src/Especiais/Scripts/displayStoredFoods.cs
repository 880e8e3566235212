/*
 * Twice a second, shows the saved "dailyFoodAtual" count. It destroys the parent panel once battle
 * starts or once any script sets desligaDisplay.
 */
using UnityEngine;
using UnityEngine.UI;
public class displayStoredFoods : MonoBehaviour {

	public Text quantidade;

	public static bool desligaDisplay;

	public GameObject objetoPai;

	// Use this for initialization
	void Start () {
		// The flag is static, so it is shared by every instance and keeps its value across scene
		// loads. Resetting it here stops an earlier request from removing a new panel.
		desligaDisplay = false;
		InvokeRepeating ("atualiza", 0f,0.5f);

	}

	void atualiza()
	{
		quantidade.text = PlayerPrefs.GetInt("dailyFoodAtual").ToString();

		if (desligaDisplay || main.mainScript.entrouBatalha) {
						Destroy (objetoPai.gameObject);
				}
	}
}
