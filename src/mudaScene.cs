/*
 * Loads the scene named nome, either as soon as the object is enabled or when it is clicked,
 * depending on mudaNoStart.
 */
using UnityEngine;

public class mudaScene : MonoBehaviour {

	public bool mudaNoStart;
	public string nome;

	void OnEnable () {
		if (mudaNoStart == true) {
			UnityEngine.SceneManagement.SceneManager.LoadScene(nome);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown () {
		if (mudaNoStart == false) {
			UnityEngine.SceneManagement.SceneManager.LoadScene(nome);
		}
	}
}
