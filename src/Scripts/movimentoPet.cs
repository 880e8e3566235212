/*
 * Starts with a target x of -2 and sets the shared status to "andando". andaAteAlvo picks a random
 * target x between -0.5 and 5.5 and shifts the object in 0.00001 steps within a single call until
 * it reaches that target.
 */
using UnityEngine;

public class movimentoPet : MonoBehaviour {

	public float posicaoAlvo;
	Vector3 pos;
	public static string status;
	bool flag;

	public GameObject petIdle;
	public GameObject petAndando;
	public GameObject petFeliz;

	// Use this for initialization
	void Start () {

		posicaoAlvo = -2f;
		status = "andando";
		flag = true;
	}
	
	void FixedUpdate () {
			
	}

	void andaAteAlvo(){

	posicaoAlvo = Random.Range (-0.5f, 5.5f);
	while(gameObject.transform.position.x <= posicaoAlvo) {
	pos = gameObject.transform.position;
	pos.x += 0.00001f;
	gameObject.transform.position = pos;
	}
	while(gameObject.transform.position.x > posicaoAlvo) {
	pos = gameObject.transform.position;
	pos.x -= 0.00001f;
	gameObject.transform.position = pos;
	}				

	}


	void ativaPetIdle(){
		

	}

	void ativaPetAndando(){
	 

	}


}
