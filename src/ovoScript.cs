/*
 * Egg guessing check with counters shared by all instances through static fields.
 */
using UnityEngine;

public class ovoScript : MonoBehaviour {

	public int numeroQueQuer;
	public static int quantidadeDeOvos;
	public static int quantidadeAtual;

	public GameObject[] ovos;

	void OnEnable () {
		quantidadeAtual = 0;
		// The integer overload gives a target from 0 to 8.
		numeroQueQuer = Random.Range (0, 9);

	}

	/// <summary>
	/// While the egg count stays at 3, one of the two outcomes is called on every physics step.
	/// </summary>
	void FixedUpdate () {
		if (quantidadeDeOvos == 3 && quantidadeAtual == numeroQueQuer) {
			acertou ();
		}
		if (quantidadeDeOvos == 3 && quantidadeAtual != numeroQueQuer) {
			errou ();
		}
	}

	void acertou () {
	
	}

	void errou () {
		

	}
}
