/*
 * Habitat entry button: shows the price and required level, shows kill trophies, and loads
 * nomeScene when clicked if the pet qualifies. Two modes exist: gold, which charges
 * main.mainScript.dinheiro and ages the pet by one, and tamer points, which swaps in
 * levelAcessoDigirush and tamerPointsNecessarios and compares the saved point total.
 * verificaSePodeEntrar is polled every frame because it also colors the level label green or red.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class habitatEscolha : MonoBehaviour {
    public int preco;
    public Text textoPreco;
    public string nomeScene;
    private GameObject youAreHere1;
    private GameObject texto1;
    public int levelAcesso;
    public Text displayLevelAcesso;
    public GameObject trofeuBronze;
    public GameObject trofeuPrata;
    public GameObject trofeuOuro;
    private string habitatNomeString;
    public bool usaTamerPoints;
    public int levelAcessoDigirush;
    public int tamerPointsNecessarios;

    void OnEnable()
    {
        if (usaTamerPoints == true)
        {
            levelAcesso = levelAcessoDigirush;
        }
        displayLevelAcesso.text = levelAcesso.ToString();
        if (PlayerPrefs.GetInt("freePass") == 1)
        {
            preco = 0;
        }
        // Runs after the freePass check, so in tamer mode the displayed cost is always the point
        // requirement.
        if (usaTamerPoints == true)
        {
            preco = tamerPointsNecessarios;
        }
        // Same key format inimigoScript writes on each kill, so trophies reflect kills in this
        // habitat: 600 kills lights bronze and silver but not gold.
        habitatNomeString = "monstrosMortosEm" + nomeScene;
        verificaSePodeEntrar();
        if (usaTamerPoints == false)
        {
            if ((trofeuBronze != null) && (PlayerPrefs.GetInt(habitatNomeString) > 50))
            {
                trofeuBronze.gameObject.SetActive(true);
            }
            if ((trofeuPrata != null) && (PlayerPrefs.GetInt(habitatNomeString) > 500))
            {
                trofeuPrata.gameObject.SetActive(true);
            }
            if ((trofeuOuro != null) && (PlayerPrefs.GetInt(habitatNomeString) > 1000))
            {
                trofeuOuro.gameObject.SetActive(true);
            }
        }
 
    }


    void Update ()
    {
        textoPreco.text = preco.ToString();
        verificaSePodeEntrar();
    }
	
    void OnMouseDown()
    {
        // The starting site stays closed until matouUltimoChefe is set, and no habitat opens from
        // inTrainingPlains while vaiLutarComMugendramon is 1.
        if (nomeScene == "startingSite" && (PlayerPrefs.GetInt("matouUltimoChefe") == 0))
        {
            return;
        }
        if (PlayerPrefs.GetInt("vaiLutarComMugendramon") == 1)
        {
            if (SceneManager.GetActiveScene().name == "inTrainingPlains")
            {
                return;
            }
        }

        if (usaTamerPoints == false)
        {
            // The level check is repeated through verificaSePodeEntrar, which also refreshes the
            // label color.
            if (main.mainScript.dinheiro >= preco && (main.pet.GetComponent<pet>().level >= levelAcesso) && (verificaSePodeEntrar() == true))
            {
                main.mainScript.dinheiro = main.mainScript.dinheiro - preco;
                main.pet.GetComponent<pet>().idade++;
                PlayerPrefs.SetString("habitatNome", nomeScene);
                main.pet.GetComponent<pet>().SaveGame();
                SceneManager.LoadScene(nomeScene);
            }
        }
        if (usaTamerPoints == true)
        {
            if (temTamerPointsSuficientes() == true && (verificaSePodeEntrar() == true))
            {
                PlayerPrefs.SetString("habitatNome", nomeScene);
                main.pet.GetComponent<pet>().SaveGame();
                SceneManager.LoadScene(nomeScene);
            }
        }
    }

    public bool temTamerPointsSuficientes()
    {
        if(PlayerPrefs.GetInt("quantidadeTamerPoints") >= tamerPointsNecessarios)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public bool verificaSePodeEntrar()
    {
        // Returns false with no pet, before the label color is touched.
        if(main.pet == null)
        {
            return false;
        }
        if (main.pet.GetComponent<pet>().level >= levelAcesso)
        {
            displayLevelAcesso.color = new Color(0f, 1f, 0.4f, 1f);
            return true;
        }
        else
        {
            displayLevelAcesso.color = new Color(1f, 0f, 0f, 1f);
            return false;
        }

    }

}
