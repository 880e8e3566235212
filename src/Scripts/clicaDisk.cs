/*
 * Moves a clicked disk into the player's sequence. The first free slot of eight shared slots gets
 * a copy of iconeNaSequencia, and the clicked disk is destroyed. The slots are static, so every
 * disk writes into the same sequence. mainB drives each turn: when its countdown ends it calls
 * preencheDisksVazios to put an empty icon in every free slot. On the next turn limpaEscolhas
 * destroys all eight, and because Unity compares destroyed objects equal to null, the slots are
 * free again.
 */
using UnityEngine;

public class clicaDisk : MonoBehaviour {

	public GameObject iconeNaSequencia;

	/// <summary>
	/// Slots 1 to 4 are the left column at x -5.95, running from y 0.1 down to -3.24.
	/// </summary>
	public static GameObject iconeRow1;
	public static GameObject iconeRow2;
	public static GameObject iconeRow3;
	public static GameObject iconeRow4;

	/// <summary>
	/// Slots 5 to 8 are the right column at x -4.73, with the same y values as slots 1 to 4.
	/// </summary>
	public static GameObject iconeRow5;
	public static GameObject iconeRow6;
	public static GameObject iconeRow7;
	public static GameObject iconeRow8;

	public GameObject objetoNull;

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {

	}

	void OnMouseDown(){

		instanciaEmCima();

	}

	/// <summary>
	/// Fills only the first null slot. After three clicks, slots 1 to 3 are taken and the fourth
	/// click lands at (-5.95, -3.24). With all eight full, nothing happens and the clicked disk
	/// stays in the scene.
	/// </summary>
	void instanciaEmCima(){
		//adiciona icone na sequencia escolhida pelo player:

		//primeira fila do da esquerda:
		if (iconeRow1 == null) {
			iconeRow1 = Instantiate (iconeNaSequencia);
			iconeRow1.gameObject.transform.position = new Vector3 (-5.95f, 0.1f, -0.45f);

			Destroy (this.gameObject);
		}else if(iconeRow2 == null){
			iconeRow2 = Instantiate (iconeNaSequencia);
			iconeRow2.gameObject.transform.position = new Vector3(-5.95f,-1,-0.45f);

			Destroy (this.gameObject);

		}else if(iconeRow3 == null){
			iconeRow3 = Instantiate (iconeNaSequencia);
			iconeRow3.gameObject.transform.position = new Vector3(-5.95f,-2.14f,-0.45f);

			Destroy (this.gameObject);

		}else if(iconeRow4 == null){
			iconeRow4 = Instantiate (iconeNaSequencia);
			iconeRow4.gameObject.transform.position = new Vector3(-5.95f,-3.24f,-0.45f);

			Destroy (this.gameObject);

			//segunda fila da direita:
		}else if(iconeRow5 == null){
			iconeRow5 = Instantiate (iconeNaSequencia);
			iconeRow5.gameObject.transform.position = new Vector3(-4.73f,0.1f,-0.45f);

			Destroy (this.gameObject);

		}else if(iconeRow6 == null){
			iconeRow6 = Instantiate (iconeNaSequencia);
			iconeRow6.gameObject.transform.position = new Vector3(-4.73f,-1,-0.45f);

			Destroy (this.gameObject);

		}else if(iconeRow7 == null){
			iconeRow7 = Instantiate (iconeNaSequencia);
			iconeRow7.gameObject.transform.position = new Vector3(-4.73f,-2.14f,-0.45f);

			Destroy (this.gameObject);

		}else if(iconeRow8 == null){
			iconeRow8 = Instantiate (iconeNaSequencia);
			iconeRow8.gameObject.transform.position = new Vector3(-4.73f,-3.24f,-0.45f);

			Destroy (this.gameObject);

		}

	}

	/// <summary>
	/// Reads .gameObject of each slot, so every slot must hold an object. mainB calls this only
	/// after preencheDisksVazios has filled the remaining slots.
	/// </summary>
	public static void limpaEscolhas(){

		Destroy (iconeRow1.gameObject);
		Destroy (iconeRow2.gameObject);
		Destroy (iconeRow3.gameObject);
		Destroy (iconeRow4.gameObject);

		Destroy (iconeRow5.gameObject);
		Destroy (iconeRow6.gameObject);
		Destroy (iconeRow7.gameObject);
		Destroy (iconeRow8.gameObject);
	}

	/// <summary>
	/// Unlike instanciaEmCima, this checks every slot on its own, so one call fills all remaining
	/// gaps with mainB's iconeEscolhaVazio at the same coordinates.
	/// </summary>
	public static void preencheDisksVazios(){


		//primeira fila do da esquerda:
		if (iconeRow1 == null) {
			iconeRow1 = Instantiate (mainB.mainBscript.iconeEscolhaVazio);
			iconeRow1.gameObject.transform.position = new Vector3 (-5.95f, 0.1f, -0.45f);


		}
		if(iconeRow2 == null){
			iconeRow2 = Instantiate (mainB.mainBscript.iconeEscolhaVazio);
			iconeRow2.gameObject.transform.position = new Vector3(-5.95f,-1,-0.45f);


		}
		if(iconeRow3 == null){
			iconeRow3 = Instantiate (mainB.mainBscript.iconeEscolhaVazio);
			iconeRow3.gameObject.transform.position = new Vector3(-5.95f,-2.14f,-0.45f);


		}
		if(iconeRow4 == null){
			iconeRow4 = Instantiate (mainB.mainBscript.iconeEscolhaVazio);
			iconeRow4.gameObject.transform.position = new Vector3(-5.95f,-3.24f,-0.45f);


			//segunda fila da direita:
		}
		if(iconeRow5 == null){
			iconeRow5 = Instantiate (mainB.mainBscript.iconeEscolhaVazio);
			iconeRow5.gameObject.transform.position = new Vector3(-4.73f,0.1f,-0.45f);


		}
		if(iconeRow6 == null){
			iconeRow6 = Instantiate (mainB.mainBscript.iconeEscolhaVazio);
			iconeRow6.gameObject.transform.position = new Vector3(-4.73f,-1,-0.45f);


		}
		if(iconeRow7 == null){
			iconeRow7 = Instantiate (mainB.mainBscript.iconeEscolhaVazio);
			iconeRow7.gameObject.transform.position = new Vector3(-4.73f,-2.14f,-0.45f);


		}
		if(iconeRow8 == null){
			iconeRow8 = Instantiate (mainB.mainBscript.iconeEscolhaVazio);
			iconeRow8.gameObject.transform.position = new Vector3(-4.73f,-3.24f,-0.45f);


		}
	}

}
