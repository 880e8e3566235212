/*
 * Loops the SpriteRenderer through sprites, one frame every velocidade seconds, wrapping back to
 * the first. With three sprites it shows 0, 1, 2, 0.
 */
using UnityEngine;
using System.Collections;

public class spriteAnim : MonoBehaviour {

	public Sprite[] sprites; 
	public float velocidade;
	int n;
	// Use this for initialization
	void OnEnable () {
		// Each enable restarts from frame 0, so sprites needs at least one entry.
		n = 0;
		gameObject.GetComponent<SpriteRenderer> ().sprite = sprites [n];
		StartCoroutine ("trocaSprite");
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator trocaSprite(){
		while (true) {
			yield return new WaitForSeconds (velocidade);
			n += 1;
			if (n >= sprites.Length) {
				n = 0;
			}
			gameObject.GetComponent<SpriteRenderer> ().sprite = sprites [n];
		}
	}
}
