/*
 * Spawns main's somPassarosPref prefab once, then every physics step enables the ambient or the
 * battle sound object according to main's entrouBatalha flag.
 */
using UnityEngine;

public class somManager : MonoBehaviour {

	public GameObject somAmbiente;
	public GameObject somBatalha;

	void Start () {
		Instantiate(main.mainScript.somPassarosPref);
	}

	void FixedUpdate () {
		if(!main.mainScript.entrouBatalha){
			somAmbiente.SetActive(true);
			somBatalha.SetActive(false);
		}else{
			somAmbiente.SetActive(false);
			somBatalha.SetActive(true);
		}
	}
}
