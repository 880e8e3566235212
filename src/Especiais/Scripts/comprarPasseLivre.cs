/*
 * A shop button for the free pass. A click sends BuyNonConsumable to the object named
 * "comprarPasse". Once "freePass" is 1, the collider turns off and the text reads "Owned!".
 */
using UnityEngine;
using UnityEngine.UI;

public class comprarPasseLivre : MonoBehaviour {

	private GameObject mainCompra;
	public Collider2D colider;
	public Text textoComprou;

	// Use this for initialization
	void Start () {

		mainCompra = GameObject.Find ("comprarPasse");
	}

	void FixedUpdate () {

		if (PlayerPrefs.GetInt ("freePass") == 1) {
			colider.enabled = false;
			textoComprou.text = "Owned!";
		}
	
	}

	void OnMouseDown()
	{
		mainCompra.SendMessage ("BuyNonConsumable");
	}
}
