/*
 * Drives mood-meter images from the active pet's humor value, checked every physics step. Each
 * image covers its own band of 100 humor points: triste 0–100, normal 100–200, calmo 200–300 and
 * feliz 300–400. When there is no pet, the images are left unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class medidorDeHumor : MonoBehaviour {

	public Image raiva;
	public Image triste;
	public Image normal;
	public Image calmo;
	public Image feliz;

	// Use this for initialization
	void Start () {
	
	}

	void FixedUpdate () {
		regulaTriste ();
		regulaNormal ();
		regulaCalmo ();
		regulaFeliz ();
	}

	void regulaTriste () {
		if (main.pet != null && main.pet.gameObject.GetComponent<pet> ().humor >= 100) {
			triste.fillAmount = 1;
		} 
		else if (main.pet != null){
			// Image clamps fillAmount to 0..1, so this band empties once humor falls to zero or
			// below.
			triste.fillAmount = main.pet.gameObject.GetComponent<pet> ().humor / 100;
		}
	}

	void regulaNormal () {
		if (main.pet != null && main.pet.gameObject.GetComponent<pet> ().humor >= 200) {
			normal.fillAmount = 1;
		} 
		else if (main.pet != null){
			// Below 100 humor the result is negative and the clamped fill is empty; for example,
			// humor 250 fills triste and normal completely and gives calmo (250-200)/100.
			normal.fillAmount = (main.pet.gameObject.GetComponent<pet> ().humor - 100) /100;
		}
	}

	void regulaCalmo () {
		if (main.pet != null && main.pet.gameObject.GetComponent<pet> ().humor >= 300) {
			calmo.fillAmount = 1;
		} 
		else if (main.pet != null){
			calmo.fillAmount = (main.pet.gameObject.GetComponent<pet> ().humor - 200) /100;
		}
	}

	void regulaFeliz () {
		if (main.pet != null && main.pet.gameObject.GetComponent<pet> ().humor >= 400) {
			feliz.fillAmount = 1;
		} 
		else if (main.pet != null){
			feliz.fillAmount = (main.pet.gameObject.GetComponent<pet> ().humor - 300) /100;
		}
	}
}
