/*
 * Runs a day cycle as a chain of coroutines. Morning, day, afternoon and night each tint the
 * habitat image, fill their own bar by 0.016 per second, and then start the next phase. When the
 * night bar is full, it sets anoiteceu, waits out any battle, and spawns animationDormiu. It then
 * updates the pet, may trigger an evolution or an ad, saves, and changes scene. If HappyPillow is
 * at least 1, a separate coroutine raises the pet's humor.
 */
using UnityEngine;
using System.Collections;

public class tempoManager : MonoBehaviour {

	public UnityEngine.UI.Image manha;
	public UnityEngine.UI.Image dia;
	public UnityEngine.UI.Image tarde;
	public UnityEngine.UI.Image noite;

	public UnityEngine.UI.Image habitat;

	public GameObject animationDormiu;

	/// <summary>
	/// Static so other scripts can read it; Awake resets it because statics keep their value across
	/// scene loads.
	/// </summary>
	public static bool anoiteceu;

	void Awake() {
		anoiteceu = false;
	}

	void Start () {

		if (PlayerPrefs.GetInt ("HappyPillow") >= 1) {
			StartCoroutine ("happyPillowEffect");
		}

		StartCoroutine ("passaManha");
	}

	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator happyPillowEffect() {
		// Sixty iterations with a one-second wait each, so the pet gains 50 humor per second for a
		// minute, 3000 in all.
		int contagem = 60;

		while (contagem > 0) {
			main.pet.gameObject.GetComponent<pet> ().humor = main.pet.gameObject.GetComponent<pet> ().humor + 50;
			contagem--;

			yield return new WaitForSeconds (1.0f);
		}
	}

	IEnumerator passaManha(){
		habitat.color = new Color (0.6f, 1.0f, 1.0f);

		// 62 × 0.016 = 0.992 is still below 1, so a phase takes 63 one-second ticks to finish.
		while (manha.fillAmount < 1) {
			yield return new WaitForSeconds (1);
			manha.fillAmount += 0.016f;
		}

		StartCoroutine ("passaDia");
	}

	IEnumerator passaDia(){
		habitat.color = new Color (1.0f, 1.0f, 1.0f);

		while (dia.fillAmount < 1) {
			yield return new WaitForSeconds (1);
			dia.fillAmount += 0.016f;
		}

		StartCoroutine ("passaTarde");
	}

	IEnumerator passaTarde(){
		habitat.color = new Color(1.0f, 0.7f, 1.0f);

		while (tarde.fillAmount < 1) {
			yield return new WaitForSeconds (1);
			tarde.fillAmount += 0.016f;
		} 

		chamaNoite ();
	}

	/// <summary>
	/// Public, so night can be started directly without running the earlier phases.
	/// </summary>
	public void chamaNoite(){
		StartCoroutine ("passaNoite");	
	}

	IEnumerator passaNoite(){
		habitat.color = new Color(0.4f, 0.7f, 1.0f);

		while (noite.fillAmount < 1) {
			yield return new WaitForSeconds (1);
			noite.fillAmount += 0.016f;
		}

		anoiteceu = true;

		// While a battle lasts, the pet loses one fome and one humor every second.
		while (main.mainScript.entrouBatalha) {
			Debug.Log ("entrou batalha?" + main.mainScript.entrouBatalha);
			yield return new WaitForSeconds (1);
			main.pet.GetComponent<pet> ().fome--;
			main.pet.GetComponent<pet> ().humor--;
			Debug.Log ("entrou batalha?" + main.mainScript.entrouBatalha);
		}

		while (main.mainScript.entrouBatalha) {
			yield return new WaitForSeconds (1);
		}

		Debug.Log ("entrou batalha?" + main.mainScript.entrouBatalha);

		Instantiate (animationDormiu);

		yield return new WaitForSeconds (5);

		// After the 5 s wait, fome drops by 40 and idade rises by one, before the evolution
		// checks, the ad and the save.
		main.pet.GetComponent<pet> ().fome = main.pet.GetComponent<pet> ().fome - 40;
		main.pet.GetComponent<pet> ().idade++;

		evolucaoWormoBed ();
		evolucaoSkyDome ();

		// The ad needs the normalAd placement to be ready and the trainingManual preference to be
		// 0.
		if (UnityEngine.Advertisements.Advertisement.IsReady ("normalAd") && (PlayerPrefs.GetInt("trainingManual") == 0)) {
			UnityEngine.Advertisements.Advertisement.Show ("normalAd");
		}

		main.pet.GetComponent<pet>().SaveGame ();
		manejaScenas ();
	}

	/// <summary>
	/// The two tutorial scenes move to a fixed next scene; tutorialBatalha also sets the flag that
	/// talkBabamonINicial reads. Any other scene is reloaded.
	/// </summary>
	public void manejaScenas(){
		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name == "tutorialComidas") {
			UnityEngine.SceneManagement.SceneManager.LoadScene ("tutorialHabitats");
			return;
		}

		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name == "tutorialBatalha") {
			UnityEngine.SceneManagement.SceneManager.LoadScene ("inTrainingPlains");
			PlayerPrefs.SetInt("vaiLutarComMugendramon", 1);
			return;
		}
		Application.LoadLevel(Application.loadedLevel);
	}

	public void evolucaoWormoBed() {
		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "wormoBed") {
			// Evolves only in the wormoBed scene and only when petAtivo is one of these four
			// names.
			if (PlayerPrefs.GetString ("petAtivo") == "koromon" || PlayerPrefs.GetString ("petAtivo") == "tsunomon" || PlayerPrefs.GetString ("petAtivo") == "tanemon" || PlayerPrefs.GetString ("petAtivo") == "tokomon") {
				main.mainScript.chamaEvoTentomon ();
			}
		}
	}

	public void evolucaoSkyDome(){
		if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().name == "skyDome") {
			// Same check as evolucaoWormoBed, but for the skyDome scene with a different evolution
			// call.
			if (PlayerPrefs.GetString ("petAtivo") == "koromon" || PlayerPrefs.GetString ("petAtivo") == "tsunomon" || PlayerPrefs.GetString ("petAtivo") == "tanemon" || PlayerPrefs.GetString ("petAtivo") == "tokomon") {
				main.mainScript.chamaEvoBiyomon ();
			}
		}
	}
}
