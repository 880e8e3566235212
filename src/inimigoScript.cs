/*
 * Drives one battle enemy from activation to one of three endings. OnEnable resets hp, power and
 * experience from values captured in Awake, marks the battle as entered, swaps the pet to its
 * battle sprite and skill menu, and starts two 0.3-second polls. Each fixed step charges a special
 * bar that fires the ataca coroutine when full, while shots tagged tiro lower hp. The endings are
 * victory in morreuInimigo, defeat or flight in anoiteceu, and a forced exit through the static
 * desativaCorre flag in desativaInimigo; each restores the pet's idle view, reopens the menus and
 * cancels both polls.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//inimigos de batalha

public class inimigoScript : MonoBehaviour {
    public int hp;
    public int hpInicial;
    public int poder;
    private float poderAtual;
    public string tipo;
    public GameObject menu;
    public bool mataInimigo;
    public int experiencia;
    public GameObject expPref;
    public int ovo;
    public Image barraEspecial;
    public Text hpText;
    public GameObject tiroPref;
    private GameObject clone;
    private int num;
    private string nomeHabitatMortes;
    [Range(1, 100)]
    public int chanceOvo;
    public GameObject danoCriticoPref;
    public GameObject danoEfetivoPref;
    public GameObject danoPref;
    private bool podeCarregar;
    public int quantidadeGold;
    public bool ehBoss;
    public string nomeBoss;
    private bool ready;
    public GameObject itemGanho;
    private int dinheiroQuantidade;
    /// <summary>
    /// Static, so one raised flag ends whichever enemy is active on its next fixed step; OnEnable
    /// clears it.
    /// </summary>
    public static bool desativaCorre;
    private int poderBase;
    private int experienciaBase;

    void Awake()
    {
        // Keeps the inspector values so repeated activations start from them and don't stack the
        // hard-mode bonus.
        poderBase = poder;
        experienciaBase = experiencia;
    }


    void OnEnable()
    {
        desativaCorre = false;
        mataInimigo = false;
        podeCarregar = true;
        barraEspecial.fillAmount = 0f;
        hp = hpInicial;
        poder = poderBase;
        experiencia = experienciaBase;
        // Experience floors at 1 before any scaling.
        if (experiencia <= 0)
        {
            experiencia = 1;
        }
        main.mainScript.entrouBatalha = true;
        main.pet.GetComponent<pet>().petIdle.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        main.pet.GetComponent<pet>().petBatalha.gameObject.SetActive(true);
        main.pet.GetComponent<pet>().menuSkills.gameObject.SetActive(true);
        // Defense for this battle is defesa times 1 or 2, since integer Range(1, 3) excludes 3.
        main.pet.GetComponent<pet>().quantidadeDefesa = main.pet.GetComponent<pet>().defesa * UnityEngine.Random.Range(1,3);
        // Hard mode: power 20 with pet age 4 becomes 20 + 20 + 30 = 70; hp 10 becomes (10 + 3) * 2
        // = 26; experience doubles.
        if (PlayerPrefs.GetInt("dificuldade") == 1)
        {
            poder = poder + (main.pet.GetComponent<pet>().idade * 5) + 30;
            experiencia = experiencia * 2;
            hp = (hp + 3 )*2;
        }
        InvokeRepeating("verificaSeMorreu", 0f, 0.3f);
        InvokeRepeating("anoiteceu", 0f, 0.3f);

    }


    void FixedUpdate ()
    {
        if (desativaCorre == true)
        {
            desativaInimigo();
            desativaCorre = false;
        }
        if (FleeSkill.correu == true)
        {
            gameObject.SetActive(false);
        }
        atualizaBarras();
        magiaEspecial();
    }

    void verificaSeMorreu()
    {
        if((mataInimigo == true) || (hp <= 0))
        {
            morreuInimigo();
        }
        else
        {
            // Re-asserted every 0.3 seconds while the enemy lives.
            main.mainScript.entrouBatalha = true;
        }

    }

    public int quantidadeExperiencia()
    {
        // Reward shrinks with pet level and gains 10 for each of the 80, 40 and 20 thresholds the
        // level is under, is clamped to 5..100, gets 1 added, then doubles with trainingManual.
        // Example: base 40 at level 30 gives 10, then 30, then 31, then 62 doubled. It overwrites
        // experiencia, so a second call before OnEnable would start from the reduced value.
        experiencia = experiencia - main.pet.GetComponent<pet>().level;
        if (main.pet.GetComponent<pet>().level < 80)
        {
            experiencia = experiencia + 10;
        }
        if (main.pet.GetComponent<pet>().level < 40)
        {
            experiencia = experiencia + 10;
        }
        if (main.pet.GetComponent<pet>().level < 20)
        {
            experiencia = experiencia + 10;
        }
        if (experiencia > 100)
        {
            experiencia = 100;
        }
        if (experiencia <= 5)
        {
            experiencia = 5;
        }
        experiencia++;
        if (PlayerPrefs.GetInt("trainingManual") == 1)
        {
            experiencia = experiencia * 2;
        }
        return experiencia;
    }

    void desativaInimigo()
    {
        main.mainScript.entrouBatalha = false;
        main.pet.GetComponent<pet>().petIdle.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        main.pet.GetComponent<pet>().petBatalha.SetActive(false);
        menu = GameObject.Find("controladorDoMenu");
        menu.SendMessage("abreMenus");
        main.pet.GetComponent<pet>().menuSkills.gameObject.SetActive(false);
        main.mainScript.entrouBatalha = false;
        main.pet.GetComponent<pet>().humor -= 30;
        keysUI.adicionaBattleData();
        gameObject.SetActive(false);
        CancelInvoke("verificaSeMorreu");
        CancelInvoke("anoiteceu");
    }


    void morreuInimigo()
    {
        // Kill counter key is monstrosMortosEm plus the name habitat saved, the same key
        // habitatEscolha reads for trophies.
        nomeHabitatMortes = PlayerPrefs.GetString("nomeHabitat");
        nomeHabitatMortes = "monstrosMortosEm" + nomeHabitatMortes;
        num = PlayerPrefs.GetInt(nomeHabitatMortes);
        num++;
        PlayerPrefs.SetInt(nomeHabitatMortes, num);
        if (itemGanho != null)
        {
            Instantiate(itemGanho);
        }
        main.mainScript.entrouBatalha = false;
        main.pet.GetComponent<pet>().petIdle.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        main.pet.GetComponent<pet>().petBatalha.SetActive(false);
        menu = GameObject.Find("controladorDoMenu");
        menu.SendMessage("abreMenus");
        main.pet.GetComponent<pet>().menuSkills.gameObject.SetActive(false);
        clone = Instantiate(expPref);
        clone.gameObject.GetComponent<adicionaExp>().quantidade = quantidadeExperiencia();
        main.mainScript.entrouBatalha = false;
        if(ehBoss == true)
        {
            PlayerPrefs.SetInt(nomeBoss, 1);
        }
        Instantiate(main.mainScript.victoryAnimPref);
        main.pet.GetComponent<pet>().humor -= 30;
        // Gold is 10 plus quantidadeGold, doubled with trainingManual: 15 gives 25, or 50 doubled.
        dinheiroQuantidade = 10 + quantidadeGold;
        if(PlayerPrefs.GetInt("trainingManual") == 1)
        {
            dinheiroQuantidade = dinheiroQuantidade * 2;
        }
        clone = Instantiate(main.mainScript.ganhouDinheiroPref);
        clone.gameObject.GetComponent<dinheiroUpScriptDisplay>().quantidade = dinheiroQuantidade;
        main.mainScript.dinheiro = main.mainScript.dinheiro + dinheiroQuantidade;
        keysUI.adicionaBattleData();
        // With ultimoDisk at 1 the egg counter gains 2 and the egg count 1; at 0 only the egg
        // count rises.
        if (PlayerPrefs.GetInt("ultimoDisk") == 1)
        {
            ovoScript.quantidadeAtual = ovoScript.quantidadeAtual + 2;
            ovoScript.quantidadeDeOvos++;
        }
        if (PlayerPrefs.GetInt("ultimoDisk") == 0)
        {
            ovoScript.quantidadeAtual = ovoScript.quantidadeAtual;
            ovoScript.quantidadeDeOvos++;
        }
        gameObject.SetActive(false);
        CancelInvoke("verificaSeMorreu");
        CancelInvoke("anoiteceu");
    }
    void anoiteceu()
    {
        // Defeat when pet health is 2 or less, or flight; this path also resets the shared flee
        // flag.
        if((main.pet.GetComponent<pet>().saude <= 2) || (FleeSkill.correu == true))
        {
            main.mainScript.entrouBatalha = false;
            main.pet.GetComponent<pet>().petIdle.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            main.pet.GetComponent<pet>().petBatalha.SetActive(false);
            menu = GameObject.Find("controladorDoMenu");
            menu.SendMessage("abreMenus");
            FleeSkill.correu = false;
            main.pet.GetComponent<pet>().menuSkills.gameObject.SetActive(false);
            main.mainScript.entrouBatalha = false;
            gameObject.SetActive(false);
            CancelInvoke("verificaSeMorreu");
            CancelInvoke("anoiteceu");
        }
    }

    void atualizaBarras()
    {
        hpText.text = hp.ToString();
        if(podeCarregar == true)
        {
            // Charges 0.0008 per fixed step, so filling takes 1250 steps, 25 seconds at Unity's
            // default 0.02 s step; it pauses while ataca runs.
            barraEspecial.fillAmount += 0.0008f;
        }
    }

    void magiaEspecial()
    {
        if(barraEspecial.fillAmount >= 1.0f)
        {
            // Emptied before the attack starts so the full bar cannot trigger again on the next
            // step.
            barraEspecial.fillAmount = 0;
            StartCoroutine("ataca", poder);
        }
    }

    void OnTriggerEnter2D(Collider2D ob)
    {
        if(ob.gameObject.tag == "tiro") 
        {
            // An effective hit costs 2 hp; a normal hit costs 1, or 2 on a critical.
            if(natureTemDesvantagem(tipo, ob.gameObject.GetComponent<tiroScript>().tipoTiro) == true)
            {
                tomouTiroEfetivo();
                Destroy(ob.gameObject);
            }
            else
            {
                tomouTiro();
                Destroy(ob.gameObject);
            }
        }
    }

    /// <summary>
    /// Each nature is weak to one shot type, forming a cycle: sword to magic, magic to nature,
    /// nature to veneno, veneno to angel, angel to dragon, dragon to sword; unknown names never
    /// match.
    /// </summary>
    public bool natureTemDesvantagem(string minhaNature, string natureTiro)
    {
        if (minhaNature == "sword" && natureTiro == "magic")
        {
            return true;
        }
        if (minhaNature == "magic" && natureTiro == "nature")
        {
            return true;
        }
        if (minhaNature == "nature" && natureTiro == "veneno")
        {
            return true;
        }
        if (minhaNature == "veneno" && natureTiro == "angel")
        {
            return true;
        }
        if (minhaNature == "angel" && natureTiro == "dragon")
        {
            return true;
        }
        if (minhaNature == "dragon" && natureTiro == "sword")
        {
            return true;
        }
        return false;
    }

    void tomouTiro()
    {
        hp--;
        // Range(1, 200) gives 1 to 199, so luck 20 makes about one hit in ten critical.
        num = UnityEngine.Random.Range(1, 200);
        if(num <= main.pet.GetComponent<pet>().sorte)
        {
            hp--;
            Instantiate(danoCriticoPref, gameObject.transform.position, Quaternion.identity);
        }
        else
        {
            Instantiate(danoPref, gameObject.transform.position, Quaternion.identity);
        }  
    }
    void tomouTiroEfetivo()
    {
        hp--;
        hp--;
        Instantiate(danoEfetivoPref, gameObject.transform.position, Quaternion.identity);
    }
    IEnumerator ataca(int poder)
    {
        podeCarregar = false;
        int a = poder;
        // Power swings by age times -3 to 2, floors at 10, and each whole 10 fires one shot: power
        // 70, age 4, roll -2 gives 62 and 6 shots.
        a = a + (main.pet.GetComponent<pet>().idade * UnityEngine.Random.Range(-3, 3));
        if(a <= 10)
        {
            a = 10;
        }
        while(a >= 10)
        {
            a = a - 10;
            Instantiate(tiroPref, new Vector3(4.4f, UnityEngine.Random.Range(-0.5f, 0f), 0f), Quaternion.identity);
            
            // Shots come every 0.7 s on normal difficulty and every 0.25 s otherwise.
            if (PlayerPrefs.GetInt("dificuldade") == 0)
            {
                yield return new WaitForSeconds(0.7f);
            }
            else
            {
                yield return new WaitForSeconds(0.25f);
            }
        }
        podeCarregar = true;
    }
}
