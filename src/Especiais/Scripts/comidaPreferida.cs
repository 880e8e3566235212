/*
 * Picks one of four favourite foods at random and writes its name into the pet's comida field. It
 * shows only the matching icon among carne, frango, macarrao and maca. A coroutine repeats the
 * pick every 30 seconds while the object stays active, which changes which food items earn the
 * bonus in comidaPref.
 */
using UnityEngine;
using System.Collections;

public class comidaPreferida : MonoBehaviour {

	public GameObject carne;
	public GameObject frango;
	public GameObject macarrao;
	public GameObject maca;
	int sorteio;
	public GameObject alegriaUpPref;

	void OnEnable () {
		randomComida();
		
		StartCoroutine("alternaComida");
		randomComida();
	}

	void randomComida()
	{
		// The integer range gives 1 to 4, one value for each case, so no default branch is
		// reached.
		sorteio = Random.Range(1,5);

		switch(sorteio)
		{
		case 1:
			
			if(main.pet != null)
			main.pet.GetComponent<pet>().comida = "carne";
			

			carne.gameObject.SetActive(true);
			frango.gameObject.SetActive(false);
			macarrao.gameObject.SetActive(false);
			maca.gameObject.SetActive(false);
			break;
		case 2:
			if(main.pet != null)
			main.pet.GetComponent<pet>().comida = "frango";
			

			carne.gameObject.SetActive(false);
			frango.gameObject.SetActive(true);
			macarrao.gameObject.SetActive(false);
			maca.gameObject.SetActive(false);
			break;
		case 3:
			if(main.pet != null)
			main.pet.GetComponent<pet>().comida = "macarrao";
			

			carne.gameObject.SetActive(false);
			frango.gameObject.SetActive(false);
			macarrao.gameObject.SetActive(true);
			maca.gameObject.SetActive(false);
			break;
		case 4:
			if(main.pet != null)
			main.pet.GetComponent<pet>().comida = "maca";
			

			carne.gameObject.SetActive(false);
			frango.gameObject.SetActive(false);
			macarrao.gameObject.SetActive(false);
			maca.gameObject.SetActive(true);
			break;
		}
	}

	IEnumerator alternaComida()
	{
		yield return new WaitForSeconds(30f);
			randomComida();
		// Restarts itself instead of looping. Disabling the object stops the cycle, and enabling
		// it again starts a new one.
		StartCoroutine("alternaComida");

	}

}
