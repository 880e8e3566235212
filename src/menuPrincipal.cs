/*
 * Click handler on a menu button that forwards to the menu manager by method name through
 * SendMessage.
 */
using UnityEngine;

public class menuPrincipal : MonoBehaviour {

	public GameObject menuManager;
	public string nome;
	public bool voltaMenuPrincipal;
	public bool abreComidas;
	public bool abreJogos;

	void Awake() {
		// With an empty nome, the menuManager set in the Inspector is kept.
		if (nome != string.Empty) {
			this.menuManager = GameObject.Find (nome);
		}
	}

	void Start () {
		if (abreComidas == true) {
			// Copies the current daily food count into "dailyFoodAtual" when the scene starts.
			int a = PlayerPrefs.GetInt ("dailyFood");
			PlayerPrefs.SetInt ("dailyFoodAtual", a);
		}
	}

	/// <summary>
	/// The three flags are checked one after another, so a single click can trigger several
	/// actions.
	/// </summary>
	void OnMouseDown() {
		if (voltaMenuPrincipal == true) {
			this.menuManager.SendMessage ("abreMenuPrincipal");
			displayStoredFoods.desligaDisplay = true;
		}
		if (abreComidas == true) {
			Instantiate (main.mainScript.storedFoodDisplay);
			this.menuManager.gameObject.SendMessage ("abreComidas");
		}
		if (abreJogos == true) {
			this.menuManager.gameObject.SendMessage ("abreJogos");
		}
	}
}
