/*
 * Colors one pet entry according to whether the pet is owned. If the pref named by nomePet is 1,
 * the background keeps its original color and the first child's image is plain white. Otherwise,
 * both take the "not owned" colors.
 */
using UnityEngine;
using UnityEngine.UI;

public class dataPet : MonoBehaviour {

	public string nomePet;
	Image fundo;
	Image pet;

	public Color petNaoTem;
	public Color fundoNaoTem;
	public Color atual;

	void Awake()
	{
		// Captured in Awake, before Start can recolor the background, so that temPet can restore
		// it.
		atual = gameObject.GetComponent<Image> ().color;
	}

	// Use this for initialization
	void Start () {

		fundo = gameObject.GetComponent<Image> ();
		pet = transform.GetChild (0).gameObject.GetComponent<Image> ();

		if (PlayerPrefs.GetInt (nomePet) == 1) {
			
			temPet();
		} else {
			
			naoTemPet ();
		}

	}

	void FixedUpdate()
	{
		
	}
	
	void temPet()
	{
		fundo.color = atual;
		pet.color = new Color (1, 1, 1, 1);
		
	}

	void naoTemPet()
	{
		fundo.color = fundoNaoTem;
		pet.color = petNaoTem;
	}
}
