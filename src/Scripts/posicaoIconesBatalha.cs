/*
 * Stacks overlapping battle icons. For 0.1 seconds after Awake, each trigger contact with another
 * iconeBatalha-tagged collider moves this object up 2 units; after that, contacts are ignored.
 */
using UnityEngine;
using System.Collections;

public class posicaoIconesBatalha : MonoBehaviour {

	Vector3 temp;
	bool flag;
	// Use this for initialization
	void Awake () {

		flag = true;
		StartCoroutine (desligaColider ());
	
	}
	
	void Update () {
		

	}

	void OnTriggerEnter2D(Collider2D other){

		if (other.gameObject.tag == "iconeBatalha" && flag) {

			temp = gameObject.transform.position;
			temp.y = gameObject.transform.position.y + 2;
			gameObject.transform.position = temp;
		}

	}

	IEnumerator desligaColider(){

		yield return new WaitForSeconds(0.1f);
		flag = false;

	}
}
