/*
 * Switches between the tagged "menu" panels using their enter and exit animations, and hides them
 * all while a battle is running. Start must run first, because it fills the static menus array
 * that setaMenu loops over.
 */
using UnityEngine;

public class menuManager : MonoBehaviour {

	public GameObject menuPrincipal;
	public GameObject menuComidas;
	public GameObject menuDigivice;
	public GameObject menuJogos;
	private static GameObject[] menus;

	// Use this for initialization
	void Start () {
		this.menuPrincipal = GameObject.Find("menuPrincipalPai");
		menuComidas = GameObject.Find ("menuComidas");
		// menuJogos is bound to the object named "menuStatus", so abreJogos opens that panel.
		menuJogos = GameObject.Find ("menuStatus");
		menus = GameObject.FindGameObjectsWithTag ("menu");
		setaMenu (this.menuPrincipal);
	}

	/// <summary>
	/// The battle flag is checked on every physics step, so the menus stay hidden for as long as it
	/// remains true.
	/// </summary>
	void FixedUpdate () {
		if (main.mainScript.entrouBatalha == true) {
			escondeMenu ();
		}
	}

	/// <summary>
	/// Every panel is left active and every other panel plays its exit animation, so a panel is
	/// hidden only by that animation. Menus are matched by name, so any other panel with the same
	/// name counts as the chosen one.
	/// </summary>
	public static void setaMenu(GameObject menu){

		foreach (GameObject menusTodos in menus) {
			if (menu.gameObject.name != menusTodos.gameObject.name) {
				menusTodos.gameObject.GetComponent<Animation> ().Play ("menuAnimExit");
			} 
			menusTodos.gameObject.SetActive (true);
		}
		menu.gameObject.GetComponent<Animation> ().Play ("menuAnimEnter");
	}

	public void abreMenuPrincipal	(){
		setaMenu (this.menuPrincipal);
	}

	public void abreComidas () {
		setaMenu (this.menuComidas);
	}

	public void abreJogos () {
		setaMenu (this.menuJogos);
	}

	void escondeMenu () {
		foreach (GameObject menusTodos in menus) {
			menusTodos.gameObject.SetActive (false);
		}
	}

	public void abreMenus () {
		foreach (GameObject menusTodos in menus) {
			menusTodos.gameObject.SetActive (true);
		}
		setaMenu (this.menuPrincipal);
	}
}
