/*
 * Resets the pet to a new one named nomePetInicial and loads "inTrainingPlains". A click charges
 * preco from main.mainScript.dinheiro when temQuePagar is set. reverterPuttimon does the same
 * reset for free, but only when "EspecialEggLine" is at least 1. Both paths log an
 * "ovosRevertidos" analytics event and then overwrite the saved stats with starting values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class digivice : MonoBehaviour {

	public bool temQuePagar;
	public int preco;
	public Text textoPreco;
	public string nomePetInicial;


	// Use this for initialization
	void Start () {
		if (main.pet != null)
			preco = preco - (main.pet.GetComponent<pet> ().level * 100);
		
		if (preco <= 0) {
			preco = 0;
		}
	}

	void FixedUpdate()
	{
		// Refreshed every physics step, so the text follows any change to preco.
		if(textoPreco != null)
			textoPreco.text = preco.ToString();
		
		

	}

	void OnMouseDown()
	{
		if(temQuePagar){
			if(preco <= main.mainScript.dinheiro){
				main.mainScript.dinheiro-=preco;

			}else
			{
				// Without enough money, nothing is saved and no scene loads.
				return;
			}


		}

	


		// A starting balance of 100 is written only when no "dinheiro" key exists; a saved balance
		// is kept.
		if (!PlayerPrefs.HasKey ("dinheiro")) {
			PlayerPrefs.SetInt("dinheiro",100);
		}
		PlayerPrefs.SetString ("petAtivo", nomePetInicial);
		PlayerPrefs.SetInt ("idade", 1);

		// Read from the current pet before any stats are reset; it is 0 when there is no pet.
		int level = main.pet != null ? main.pet.GetComponent<pet> ().level : 0;
		string eventName = "ovosRevertidos";
		var parameters = new System.Collections.Generic.Dictionary<string, object>();
		parameters.Add("levelDaReversao",level);
		parameters.Add("precoReversao",preco);
		parameters.Add("habitatAtual",PlayerPrefs.GetString("nomeHabitat"));
		// Logged after the charge, so it is the balance left after paying.
		parameters.Add("dinheiroDepoisDaReversao",main.mainScript.dinheiro);
		parameters.Add("petEscolhido",nomePetInicial);

		Analytics.CustomEvent(eventName,parameters);
		
		// Integer division keeps part of the old level as qi. Level 25 stores 2, and level 9
		// stores 0.
		PlayerPrefs.SetInt ("qi", level/10);
		
		
		PlayerPrefs.SetInt ("saude", 100);
		PlayerPrefs.SetInt ("fome", 10);
		PlayerPrefs.SetInt ("alegria", 0);
		PlayerPrefs.SetInt ("disciplina", 0);
		PlayerPrefs.SetInt ("energia", 100);
		PlayerPrefs.SetInt ("level", 1);
		PlayerPrefs.SetInt ("exp", 0);
		PlayerPrefs.SetInt ("velocidade", 1);
		PlayerPrefs.SetInt ("defesa", 1);
		PlayerPrefs.SetInt ("pulo", 1);
		PlayerPrefs.SetInt ("sorte", 1);
		PlayerPrefs.SetFloat ("humor", 330);
		// Marks a saved game, which continueGame checks before loading "nomeHabitat".
		PlayerPrefs.SetInt ("jogoSalvo", 1);
		PlayerPrefs.SetInt ("natureAtribute", 50);
		PlayerPrefs.SetInt ("angelAtribute", 50);
		PlayerPrefs.SetInt ("swordAtribute", 50);
		
		UnityEngine.SceneManagement.SceneManager.LoadScene ("inTrainingPlains");
	}

	
	public void reverterPuttimon()
	{
		// A missing key reads as 0, so this reset is blocked until "EspecialEggLine" has been set.
		if (PlayerPrefs.GetInt ("EspecialEggLine") < 1)
			return;
		
		PlayerPrefs.SetString ("petAtivo", nomePetInicial);
		PlayerPrefs.SetInt ("idade", 1);
		int level = main.pet != null ? main.pet.GetComponent<pet> ().level : 0;
		string eventName = "ovosRevertidos";
		var parameters = new System.Collections.Generic.Dictionary<string, object>();
		parameters.Add("levelDaReversao",level);
		parameters.Add("precoReversao",preco);
		parameters.Add("habitatAtual",PlayerPrefs.GetString("nomeHabitat"));
		parameters.Add("dinheiroDepoisDaReversao",main.mainScript.dinheiro);
		parameters.Add("petEscolhido",nomePetInicial);
		
		Analytics.CustomEvent(eventName,parameters);
		PlayerPrefs.SetInt ("qi", level/10);
		PlayerPrefs.SetInt ("saude", 100);
		PlayerPrefs.SetInt ("fome", 10);
		PlayerPrefs.SetInt ("alegria", 0);
		PlayerPrefs.SetInt ("disciplina", 0);
		PlayerPrefs.SetInt ("energia", 100);
		PlayerPrefs.SetInt ("level", 1);
		PlayerPrefs.SetInt ("exp", 0);
		PlayerPrefs.SetInt ("velocidade", 1);
		PlayerPrefs.SetInt ("defesa", 1);
		PlayerPrefs.SetInt ("pulo", 1);
		PlayerPrefs.SetInt ("sorte", 1);
		PlayerPrefs.SetFloat ("humor", 330);
		PlayerPrefs.SetInt ("jogoSalvo", 1);
		PlayerPrefs.SetInt ("natureAtribute", 50);
		PlayerPrefs.SetInt ("angelAtribute", 50);
		PlayerPrefs.SetInt ("swordAtribute", 50);
		
		UnityEngine.SceneManagement.SceneManager.LoadScene ("inTrainingPlains");
	}
}
