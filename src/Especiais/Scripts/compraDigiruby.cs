/*
 * Spends the saved "digipart" count on a ruby item. If the count covers preco, the price is
 * deducted, saved, and itemRuby is spawned. The panel closes either way.
 */
using UnityEngine;

public class compraDigiruby : MonoBehaviour {

	public int preco;
	int a;
	public GameObject itemRuby;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void aceitaComprarDigiruby(int quantidade)
	{
		a = PlayerPrefs.GetInt("digipart");

		if(a >= preco)
		{
			
				a-= preco;
				PlayerPrefs.SetInt("digipart",a);
				
				Instantiate(itemRuby);
			gameObject.SetActive(false);
		}else
		{
			gameObject.SetActive(false);
		}
	}
}
