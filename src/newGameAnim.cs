/*
 * New-game start: it resets the saved pet state to its starting values and then loads the
 * "tutorialComidas" scene asynchronously.
 */
using UnityEngine;
using System.Collections;

public class newGameAnim : MonoBehaviour {

	public GameObject ovo;

	// Use this for initialization
	void Start () {
		salva ();
		StartCoroutine ("chama");
	}

    public void salva()
    {
        // Money is only set when no value exists yet, so an earlier balance survives a new game.
        if (!PlayerPrefs.HasKey("dinheiro"))
        {
            PlayerPrefs.SetInt("dinheiro", 100);
        }
        // The remaining keys are always overwritten. "humor" is written as a float, unlike the
        // other stats, and "jogoSalvo" marks that a save now exists.
        PlayerPrefs.SetString("petAtivo", "koromon");
        PlayerPrefs.SetInt("idade", 1);
        PlayerPrefs.SetInt("qi", 0);
        PlayerPrefs.SetInt("saude", 100);
        PlayerPrefs.SetInt("fome", 10);
        PlayerPrefs.SetInt("alegria", 0);
        PlayerPrefs.SetInt("disciplina", 0);
        PlayerPrefs.SetInt("energia", 100);
        PlayerPrefs.SetInt("level", 1);
        PlayerPrefs.SetInt("exp", 0);
        PlayerPrefs.SetInt("velocidade", 1);
        PlayerPrefs.SetInt("defesa", 1);
        PlayerPrefs.SetInt("pulo", 1);
        PlayerPrefs.SetInt("sorte", 1);
        PlayerPrefs.SetFloat("humor", 330);
        PlayerPrefs.SetInt("jogoSalvo", 1);
        PlayerPrefs.SetInt("natureAtribute", 50);
        PlayerPrefs.SetInt("angelAtribute", 50);
        PlayerPrefs.SetInt("swordAtribute", 50);

        PlayerPrefs.SetInt("tutorialFome", 0);
    }

	/// <summary>
	/// Polls the load operation once per frame until it finishes; the final yield then returns at
	/// once.
	/// </summary>
	IEnumerator chama () {
		AsyncOperation sync = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("tutorialComidas");

		while (!sync.isDone) {
			yield return new WaitForEndOfFrame ();
		}
		yield return sync;
	}
}
