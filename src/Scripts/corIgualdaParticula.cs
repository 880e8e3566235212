using UnityEngine;

public class corIgualdaParticula : MonoBehaviour {

	public UnityEngine.UI.Image quadrado;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Copied every frame so the particles follow the square's color.
		GetComponent<ParticleSystem>().startColor = quadrado.color;

	}
}
