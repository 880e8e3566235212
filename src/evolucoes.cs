/*
 * Decides when the active pet may evolve into nomeEvolucao and performs that evolution on click.
 * Start randomizes the required level once; FixedUpdate polls evolucaoPronta and keeps a single
 * digivice indicator spawned while it holds and destroyed otherwise. Readiness combines the
 * attribute rule from atributoSatisfeito, pet level and humor, and the battle flag in
 * main.mainScript. Clicking while ready writes the new pet name to PlayerPrefs under petAtivo,
 * saves the pet and sends desligaEvolucao to main.mainScript.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//digimon vao evoluindo dependendo do passar dos levels

public class evolucoes : MonoBehaviour {
    public GameObject digivice;
    public int levelEvolucao;//lvl do pet pra evoluir
    public string nomeEvolucao;
    public string atributoNecessario;
    public int humorNecessario;
    private Scene cenaAtual;
    private GameObject clone;
    public GameObject evoAnim;
    public bool precisaDeOvo;
    public string nomeOvoNecessario;
	// Use this for initialization
	void Start ()
    {
        if (SceneManager.GetActiveScene().name != "tutorialComidas")
        {
            // Outside the food tutorial the target shifts by -10 to 9; then it drops by the pet's
            // age divided by 1 to 9. Example: 30 + 5 = 35, age 20, divisor 4, gives 30. Results of
            // 1 or below become 10.
            levelEvolucao = levelEvolucao + UnityEngine.Random.Range(-10, 10);
        }
        levelEvolucao = levelEvolucao - (main.pet.GetComponent<pet>().idade/UnityEngine.Random.Range(1, 10));
        if(levelEvolucao <= 1)
        {
            levelEvolucao = 10;
        }
    }
	
	void FixedUpdate ()
    {
        if(evolucaoPronta() == true)
        {
            if(clone == null)
            {
                clone = Instantiate(digivice);
            }
        }
        else
        {
            if(clone != null)
            {
                Destroy(clone.gameObject);
            }
        }
	}

    /// <summary>
    /// Nature, angel and sword need their attribute at 90 or more; veneno, dragon and magic need
    /// nature, angel or sword at 10 or below; nenhum always passes and any other name fails.
    /// </summary>
    public bool atributoSatisfeito(string atributo)
    {
        if(atributo == "nature" && main.pet.GetComponent<pet>().natureAtribute >= 90)
        {
            return true;
        }
        if (atributo == "angel" && main.pet.GetComponent<pet>().angelAtribute >= 90)
        {
            return true;
        }
        if (atributo == "sword" && main.pet.GetComponent<pet>().swordAtribute >= 90)
        {
            return true;
        }        
        if (atributo == "veneno" && main.pet.GetComponent<pet>().natureAtribute <= 10)
        {
            return true;
        }
        if (atributo == "dragon" && main.pet.GetComponent<pet>().angelAtribute <= 10)
        {
            return true;
        }
        if (atributo == "magic" && main.pet.GetComponent<pet>().swordAtribute <= 10)
        {
            return true;
        }
        if (atributo == "nenhum")
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public bool evolucaoPronta()
    {
        // When an egg is required, the randomized target is overwritten on each call: 300 once
        // that egg's saved level reaches 10, otherwise 1000.
        if (precisaDeOvo == true)
        {
            if(PlayerPrefs.GetInt(nomeOvoNecessario) >= 10)
            {
                levelEvolucao = 300;
            }
            else
            {
                levelEvolucao = 1000;
            }
        }
        if(atributoSatisfeito(atributoNecessario) && main.pet.GetComponent<pet>().level >= levelEvolucao && main.pet.GetComponent<pet>().humor >= humorNecessario && main.mainScript.entrouBatalha == false)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    void OnMouseDown()
    {
        if (evolucaoPronta() == true)
        {
            if (evoAnim != null)
            {
                Instantiate(evoAnim);
            }

            Instantiate(main.mainScript.evoAnimPref);
            PlayerPrefs.SetString("petAtivo", nomeEvolucao);
            clone.gameObject.SetActive(false);
            main.pet.GetComponent<pet>().qi = main.pet.GetComponent<pet>().qi + 5;
            main.pet.GetComponent<pet>().SaveGame();
            main.mainScript.estaEvoluindo = true;
            main.mainScript.SendMessage("desligaEvolucao");
        }
    }
}
