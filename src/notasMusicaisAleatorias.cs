/*
 * Picks one of four music-note sprites at random when the object is created.
 */
using UnityEngine;

public class notasMusicaisAleatorias : MonoBehaviour {

	public Sprite nota1;
	public Sprite nota2;
	public Sprite nota3;
	public Sprite nota4;
	private int a;

	// Use this for initialization
	void Awake () {
		// The integer overload excludes the upper bound, so a is 0 to 3, each value equally
		// likely, and every value has a case.
		a = Random.Range (0, 4);
		switch (a) {
		case 0:
			gameObject.GetComponent<SpriteRenderer> ().sprite = nota1;
			break;
		case 1:
			gameObject.GetComponent<SpriteRenderer> ().sprite = nota2;
			break;
		case 2:
			gameObject.GetComponent<SpriteRenderer> ().sprite = nota3;
			break;
		case 3:
			gameObject.GetComponent<SpriteRenderer> ().sprite = nota4;
			break;
		}
	}
}
