/*
 * Persistent game-wide controller: a single instance survives scene loads and holds money, prefabs
 * and battle flags. While entrouBatalha is true, three checks run every half second to spawn or
 * remove the flee prompt, the hacker skill and the shield, based on the pet's saude, energia and
 * quantidadeDefesa. The evolution calls save the new pet name, wait three seconds, spawn the
 * evolved form, raise qi and set estaEvoluindo. desligaEvolucao clears that flag ten seconds
 * later.
 */
using UnityEngine;
using System.Collections;

public class main : MonoBehaviour {
	public static main mainScript;

	public GameObject clickAnimacao; //cada click na tela cria esta animacao.
	public GameObject skillReadyAnimPref;

	public static GameObject pet; //Objeto do pet na cena do tamagochi.
	public bool entrouBatalha; //veridica se o player entrou numa sala de batalha.
	public GameObject ovo;
	public GameObject morreuAnimPref;
	public GameObject evoAnimPref;
	public GameObject somPassarosPref;
	public GameObject somComidaPref;
	public GameObject eggLevelUpAnimPref;
	public GameObject supportEggTutorial;

	//Buffs:
	public GameObject escudoPref;
	private GameObject escudoAtualPref;
	public GameObject victoryAnimPref;
	public GameObject encheuAlegriaSomPref;

	//level up e buffs:
	public GameObject levelUpAnimPref;
	public GameObject somUploadPref;
	public float volumeUploadPref;
	public GameObject defesaUploadAnimPref;
	public GameObject fireRateTutorial;
	public GameObject lifeRegenTutorial;
	public GameObject defenseTutorial;
	public GameObject luckyTutorial;
	public GameObject tiroBloqueadoAnim;

	public GameObject somSelectPref;
	public GameObject skillHackerPref;
	private GameObject cloneSkillHacker;

	public bool skillFoiAtivada;
	public bool estaEvoluindo;
	public GameObject happyDiskPref;
	public GameObject sadDiskPref;

	public bool especialAtivado;

	public GameObject ganhouDinheiroPref;
	public GameObject danoFXbarraVida;

	public GameObject nomeLanesPref;

	public GameObject fleePref;
	private GameObject fleePrefClone;

	public GameObject tentomonEvo;
	public GameObject biyomonEvo;

	public GameObject storedFoodDisplay;

	public GameObject avisoSemInternetPref;
	private bool estaComNet;

	public Sprite spriteMov1Corrida;
	public Sprite spriteMov2Corrida;
	public Sprite spriteMov3Corrida;

	public int dinheiro;

	// Use this for initialization
	void Awake () {
		especialAtivado = false;
		skillFoiAtivada = false;
		volumeUploadPref = 2f;

		//////////////////////Lógica do main.
		if (mainScript == null)
			mainScript = this;
		else {
			// A second copy destroys itself and returns before DontDestroyOnLoad and the money
			// load, so only the first instance keeps state.
			Destroy (gameObject);
			enabled = false;
			return;
		}
		DontDestroyOnLoad (this.gameObject);

		// A missing "dinheiro" key reads as 0.
		dinheiro = PlayerPrefs.GetInt ("dinheiro");
	}

	void Start(){

		Instantiate (nomeLanesPref); //fade que avisa sobre os 3 possíveis 'lanes'

		comidaPref.streak = 1;

		// Each check runs at once and then repeats every 0.5 seconds.
		InvokeRepeating ("verificaSkillHacker", 0f, 0.5f);
		InvokeRepeating ("verificaEscudo", 0f, 0.5f);
		InvokeRepeating ("verificaFlee", 0f, 0.5f);
	}

	public void verificaFlee(){

		// Spawns the flee prefab only when none exists and the pet's saude is 20 or lower.
		if (entrouBatalha) {
			if (fleePrefClone == null) {
				if (pet.GetComponent<pet> ().saude <= 20) {
					fleePrefClone = Instantiate (fleePref);
				}
			}				
		}
	}

	public void desligaEvolucao(){
		StartCoroutine ("desligaEvolucaoRoutine");
	}

	IEnumerator desligaEvolucaoRoutine(){
		yield return new WaitForSeconds (10);
		mainScript.estaEvoluindo = false;
		}




	public void load(){

	}



	void verificaSkillHacker(){
		// Requiring saude above 20 keeps this apart from the flee prompt, and fleeAtivo must find
		// no FleeSkill singleton. For example, energia 30 and saude 21 spawn the skill if none
		// exists yet.
		if (pet != null && cloneSkillHacker == null && pet.GetComponent<pet> ().energia >= 30 && entrouBatalha && pet.GetComponent<pet>().saude > 20 && fleeAtivo()) {
			cloneSkillHacker = Instantiate (skillHackerPref);
		} 
	}

	void verificaEscudo(){
		// The shield exists only while in battle with quantidadeDefesa of at least 1; when either
		// condition fails, any current shield is destroyed. Because of short-circuit evaluation,
		// pet is read only once entrouBatalha is true.
		if (entrouBatalha && pet.GetComponent<pet> ().quantidadeDefesa >= 1) {
			if (escudoAtualPref == null) {
				escudoAtualPref = Instantiate (escudoPref);
			}
		} else {
			if (escudoAtualPref != null) {
				Destroy (escudoAtualPref.gameObject);
			}
		}
	}

	public bool fleeAtivo(){

		if (FleeSkill.singleton == null) {
			return true;
		} else {
			return false;
		}

	}

	public void chamaEvoTentomon(){

		// The name is stored right away, before the three-second delay ends.
		PlayerPrefs.SetString ("petAtivo", "tentomon");

		StartCoroutine ("tempoEvoTentomon");

	}

	public void chamaEvoBiyomon(){

		PlayerPrefs.SetString ("petAtivo", "biyomon");

		StartCoroutine ("tempoEvoBiyomon");

	}

	IEnumerator tempoEvoTentomon(){

		yield return new WaitForSeconds (3f);

		Instantiate (evoAnimPref);
		Instantiate (tentomonEvo);

		pet.GetComponent<pet> ().qi += 5;
		pet.GetComponent<pet> ().SaveGame ();
		// estaEvoluindo stays true for ten seconds, until desligaEvolucaoRoutine clears it.
		mainScript.estaEvoluindo = true; //crença de trava pra nao abusar do nascimento digital
		mainScript.SendMessage ("desligaEvolucao");

	}

	IEnumerator tempoEvoBiyomon(){

		yield return new WaitForSeconds (3f);

		Instantiate (evoAnimPref);
		Instantiate (biyomonEvo);

		pet.GetComponent<pet> ().qi += 5;
		pet.GetComponent<pet> ().SaveGame ();
		mainScript.estaEvoluindo = true;
		mainScript.SendMessage ("desligaEvolucao");

	}


	}
