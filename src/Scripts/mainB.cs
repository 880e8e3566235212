/*
 * Runs the battle's turn loop and damage. A once-per-second countdown lets the player pick disks,
 * then the rows panel shows for two seconds before the next turn resets everything. Pending damage
 * drains one hp per fixed step from each side, and flag makes the first side to reach 0 hp end the
 * battle only once.
 */
using UnityEngine;
using System.Collections;

public class mainB : MonoBehaviour {

	public GameObject jogador1, jogador2;
	public static mainB mainBscript;
	int danoCausadoNoInimigo, danoCausadoNoAliado;
	int turnoNumero;
	public int tempoEscolhaDisks;
	[HideInInspector]
	public int tempoEscolhaDisksAtual;
	public int quantidadeDisks; //quantidade a ser escolhida
	public GameObject iconeEscolhaVazio;
	private GameObject canvasRows;


	bool flag;
	// Use this for initialization
	void Start () {

		// GameObject.Find returns only active objects, so fundoRows must be active when this runs.
		canvasRows = GameObject.Find ("fundoRows");
		canvasRows.gameObject.SetActive (false);
		tempoEscolhaDisksAtual = tempoEscolhaDisks;
		mainBscript = this;
		flag = true;
		turnoNumero = 1;

		StartCoroutine ("tempoTurno");
	}	
	
	void FixedUpdate () {

		causaDano();

		// If both hp values reach 0 in the same step, only faseFracasso runs, because flag is
		// cleared before the second check.
		if (this.jogador1.gameObject.GetComponent<jogador1> ().hp <= 0 && flag) {

			faseFracasso ();

			flag = false;


		}

		if (this.jogador2.gameObject.GetComponent<jogador2> ().hp <= 0 && flag) {
			faseSucesso ();
			flag = false;
		}
	}

	public void causaDano(){

		// For example, 10 pending damage takes 10 fixed steps to apply, one hp per step.
		if (danoCausadoNoInimigo > 0) {
			this.jogador2.GetComponent<jogador2> ().hp -= 1;
			danoCausadoNoInimigo -= 1;
		}
		if (danoCausadoNoAliado > 0) {
			this.jogador1.GetComponent<jogador1> ().hp -= 1;
			danoCausadoNoAliado -= 1;
		}

	}

	IEnumerator tempoTurno(){

		while (tempoEscolhaDisksAtual > 0) {
			yield return new WaitForSeconds (1f);

			tempoEscolhaDisksAtual -= 1;
		}

		clicaDisk.preencheDisksVazios ();

		canvasRows.gameObject.SetActive (true);
		yield return new WaitForSeconds (2f);

		turnoNumero += 1;
		ComecaTurno ();

		}

	public void faseFracasso(){
	
	}

	public void ComecaTurno(){

			canvasRows.gameObject.SetActive (false);
			tempoEscolhaDisksAtual = tempoEscolhaDisks;
		clicaDisk.limpaEscolhas ();

				StartCoroutine ("tempoTurno");

	}
		
	public void faseSucesso(){
	
	}

	public void startTurno(){

		StartCoroutine ("tempoTurno");

		quantidadeDisks += 1;

		// Capped at 8, the number of slots in clicaDisk.
		if (quantidadeDisks > 8) {
			quantidadeDisks = 8;
		}
			
	}

}
