/*
 * Sells one item for golden eggs, with ownership and the egg balance kept in PlayerPrefs. OnEnable
 * decides whether the item is already owned and shows either its price or "Owned!", Update keeps
 * the balance label current every frame, and compraItem (a button handler) does the purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class lojaGoldenEggs : MonoBehaviour {

	public int preco;
	public string nomeItem;
	public Text precoText;
	public Text quantidadeAtualText;
	private int num;
	public bool jaPossuiItem;

	// Use this for initialization
	void OnEnable () {
		// An owned item is stored as 100 by compraItem, so any stored value above 50 counts as
		// owned, and a missing key (read as 0) counts as not owned.
		if (PlayerPrefs.GetInt (nomeItem) > 50) {
			jaPossuiItem = true;
		} else {
			jaPossuiItem = false;
		}

		precoText.text = preco.ToString ();
		if (jaPossuiItem == true) {
			precoText.text = "Owned!";
		}
	}
	
	// Update is called once per frame
	void Update () {
		num = PlayerPrefs.GetInt ("totalGoldenEggs");
		quantidadeAtualText.text = num.ToString ();
	}

	public void compraItem () {
		if (jaPossuiItem == true) {
			// Pressing the button on an item already owned just hides this shop object.
			this.gameObject.SetActive (false);
		} else {
		num = PlayerPrefs.GetInt ("totalGoldenEggs");
		// With too few eggs nothing happens; for example, 30 eggs and price 20 buys the item and
		// leaves 10.
		if ( num >= preco) {
			PlayerPrefs.SetInt (nomeItem, 100);
			num = PlayerPrefs.GetInt ("totalGoldenEggs");
			num -= preco;
			PlayerPrefs.SetInt ("totalGoldenEggs", num);

			jaPossuiItem = true;
			precoText.text = "Owned!";
		}
	}
}
}
