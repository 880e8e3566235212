/*
 * Holds the active pet's stats and runs its care loop. OnEnable restores saved values when
 * jogoSalvo is 1, then starts two 10-second coroutines and two repeating calls every 0.3 seconds:
 * atualizaBarras clamps and converts stats and redraws the UI, and verificaSeGanhouLevel turns
 * full exp into a level. Hunger, energy and health gains are applied by spawning prefabs whose
 * component carries the amount. Trigger hits from objects tagged tiro lower health, and at 2 or
 * less morreuPet rewrites the saved stats and reloads the training scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class pet : MonoBehaviour {
    public string nome;
    [Range(0, 100)] public int saude;
    [Range(0, 100)] public int fome;
    [Range(0, 100)] public int vontadeDeComer = 0;
    [Range(0, 100)] public int alegria;
    [Range(0, 100)] public int disciplina = 0;
    [Range(0, 100)] public int energia = 0;

    [Range(0, 100)] public int exp;

    /// <summary>
    /// Range 0..400; atualizaBarras clamps it to that range, and reduzEstatus grants energy while
    /// it is 300 or more.
    /// </summary>
    [Range(0, 400)] public float humor;
    public string tipo;

    [Range(0, 100)] public int angelAtribute;
    [Range(0, 100)] public int natureAtribute;
    [Range(0, 100)] public int swordAtribute;

    public int level;
    public int levelMax;
    public int idade;
    public int qi;
    public int velocidade;
    public int pulo;
    public int defesa;
    public int sorte;


    public Image barraSaude;
    public Image barraFome;
    public Image barraAlegria;
    public Image barraDisciplina;
    public Image barraEnergia;

    public Text textoLevel;
    public Text textoLevelCor;

    /// <summary>
    /// These are static, so the Inspector does not fill them. They must be assigned before
    /// atualizaBarras first runs, because it writes their fill on every call.
    /// </summary>
    public static Image barraAngelAtribute, barraNatureAtribute, barraSwordAtribute;



    public Image barraExp;

    public string comida;
    public string habitat;

    public GameObject fomePref, saudePref, alegriaPref, energiaPref, disciplinaPref, expPref, menuSkills;

    GameObject clone;

    public GameObject petIdle;
    public GameObject petBatalha;
    public GameObject petFeliz;

    public Collider2D coliderBatalha;

    public GameObject danoPref, danoCriticoPref;
    /// <summary>
    /// Hits absorbed before health is lost; each hit, normal or critical, spends one point.
    /// </summary>
    public int quantidadeDefesa;



    void OnEnable() {
        PlayerPrefs.SetInt(nome, 1);

        if (PlayerPrefs.GetInt("jogoSalvo") == 1) {
            LoadGame();
        }


        // Applied after loading, so each enable adds 20 to the saved energy; atualizaBarras caps
        // the sum at 100.
        energia += 20;


        StartCoroutine("contaTempoStatus");
        StartCoroutine("reduzEstatus");
        // Each enable costs 100 humor: a saved 250 becomes 150, and a saved 60 becomes -40, which
        // is raised to 0 on the next bar update.
        humor -= 100f;
        InvokeRepeating("atualizaBarras", 0f, 0.3f);
        InvokeRepeating("verificaSeGanhouLevel", 0f, 0.3f);

    }

    void FixedUpdate() {

        if (main.pet != this.gameObject) {
            main.pet = this.gameObject;
        }

        if (main.mainScript.entrouBatalha) {
            coliderBatalha.enabled = true;
        }
        else {
            coliderBatalha.enabled = false;
        }

    }


    void evolucaoInicio() {

    }

    /// <summary>
    /// Reads the same unsuffixed keys SaveGame writes. nome, tipo, comida and levelMax keep the
    /// values set on the object.
    /// </summary>
    void LoadGame() {

        saude = PlayerPrefs.GetInt("saude");
        fome = PlayerPrefs.GetInt("fome");
        exp = PlayerPrefs.GetInt("exp");
        alegria = PlayerPrefs.GetInt("alegria");
        disciplina = PlayerPrefs.GetInt("disciplina");
        energia = PlayerPrefs.GetInt("energia");
        level = PlayerPrefs.GetInt("level");
        habitat = PlayerPrefs.GetString("habitat");
        humor = PlayerPrefs.GetFloat("humor");
        idade = PlayerPrefs.GetInt("idade");
        qi = PlayerPrefs.GetInt("qi");
        velocidade = PlayerPrefs.GetInt("velocidade");
        defesa = PlayerPrefs.GetInt("defesa");
        pulo = PlayerPrefs.GetInt("pulo");
        sorte = PlayerPrefs.GetInt("sorte");

        angelAtribute = PlayerPrefs.GetInt("angelAtribute");
        natureAtribute = PlayerPrefs.GetInt("natureAtribute");
        swordAtribute = PlayerPrefs.GetInt("swordAtribute");


    }

    /// <summary>
    /// Also writes jogoSalvo, so the next OnEnable loads these values, and stores the money held by
    /// main.mainScript.
    /// </summary>
    public void SaveGame() {

        PlayerPrefs.SetInt("saude", saude);
        PlayerPrefs.SetInt("fome", fome);
        PlayerPrefs.SetInt("alegria", alegria);
        PlayerPrefs.SetInt("disciplina", disciplina);
        PlayerPrefs.SetInt("energia", energia);
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.SetInt("exp", exp);
        PlayerPrefs.SetString("pet", nome);
        PlayerPrefs.SetString("habitat", habitat);
        PlayerPrefs.SetFloat("humor", humor);
        PlayerPrefs.SetInt("idade", idade);
        PlayerPrefs.SetInt("qi", qi);
        PlayerPrefs.SetInt("velocidade", velocidade);
        PlayerPrefs.SetInt("defesa", defesa);
        PlayerPrefs.SetInt("pulo", pulo);
        PlayerPrefs.SetInt("sorte", sorte);

        PlayerPrefs.SetInt("dinheiro", main.mainScript.dinheiro);

        PlayerPrefs.SetInt("natureAtribute", natureAtribute);
        PlayerPrefs.SetInt("angelAtribute", angelAtribute);
        PlayerPrefs.SetInt("swordAtribute", swordAtribute);
        PlayerPrefs.SetInt("petSalvo", 1);
        PlayerPrefs.SetInt("jogoSalvo", 1);
    }

    void pegaBarras() {
    }

    void atualizaBarras() {
        //====================================// LIMITES //
        if (fome >= 100) {
            fome = 100;
        }
        if (fome < 0) {
            fome = 0;
        }


        if (saude >= 100) {
            saude = 100;
        }
        // Health of 2 or less counts as death. morreuPet cancels the repeating calls, but the rest
        // of this call still finishes.
        if (saude <= 2) {
            morreuPet();
        }


        if (energia >= 100) {
            energia = 100;
        }
        if (energia < 0) {
            energia = 0;
        }


        // Each full joy bar becomes an exp reward of 20, or 100 in the tutorialComidas scene. Joy
        // then restarts at 0, so any amount above 100 is dropped.
        if (alegria >= 100) {
            clone = Instantiate(expPref);
            clone.gameObject.GetComponent<adicionaExp>().quantidade = 20;

            if (SceneManager.GetActiveScene().name == "tutorialComidas") {
                clone.gameObject.GetComponent<adicionaExp>().quantidade += 80;
            }

            Instantiate(main.mainScript.encheuAlegriaSomPref);

            alegria = 0;
        }
        if (alegria < 0) {
            alegria = 0;
        }


        if (disciplina >= 100) {
            disciplina = 0;
            qi += 1;
        }
        if (disciplina < 0) {
            disciplina = 0;
        }

        //======================================= BARRAS EM IMAGEM ==============

        barraFome.fillAmount = fome / 100f;

        // Each bar shows its stat divided by 100, so alegria 45 gives a fill of 0.45. Image clamps
        // fill to 0..1, so exp above 100 at max level shows a full bar.
        barraAlegria.fillAmount = alegria / 100f;

        barraSaude.fillAmount = saude / 100f;

        barraDisciplina.fillAmount = disciplina / 100f;

        barraEnergia.fillAmount = energia / 100f;

        barraExp.fillAmount = exp / 100f;

        if (humor < 0) {
            humor = 0;
        }
        if (humor > 400) {
            humor = 400;
        }

        barraAngelAtribute.fillAmount = angelAtribute / 100f;

        barraNatureAtribute.fillAmount = natureAtribute / 100f;


        barraSwordAtribute.fillAmount = swordAtribute / 100f;


        textoLevel.text = level.ToString();
        textoLevelCor.text = level.ToString();
    }

    /// <summary>
    /// Cancels the repeating calls first, so the death path is not re-entered every 0.3 seconds
    /// while the scene changes.
    /// </summary>
    void morreuPet() {
        CancelInvoke("atualizaBarras");
        CancelInvoke("verificaSeGanhouLevel");

        if (PlayerPrefs.GetInt("vaiLutarComMugendramon") == 1) {
            if (SceneManager.GetActiveScene().name == "inTrainingPlains") {
                PlayerPrefs.SetInt("vaiLutarComMugendramon", 0);
            }
        }

        PlayerPrefs.SetString("petAtivo", "koromon");
        if (main.pet.GetComponent<pet>().level >= 10) {
            PlayerPrefs.SetInt("level", 10);
            PlayerPrefs.SetInt("qi", 10);
        }
        else {
            PlayerPrefs.SetInt("level", 1);
            PlayerPrefs.SetInt("qi", 0);
        }

        PlayerPrefs.SetInt("saude", 100);
        PlayerPrefs.SetInt("fome", 10);
        PlayerPrefs.SetInt("alegria", 0);
        PlayerPrefs.SetInt("disciplina", 0);
        PlayerPrefs.SetInt("energia", 0);
        PlayerPrefs.SetInt("exp", 0);
        PlayerPrefs.SetInt("velocidade", 1);
        PlayerPrefs.SetInt("defesa", 1);
        PlayerPrefs.SetInt("pulo", 1);
        PlayerPrefs.SetInt("sorte", 1);
        PlayerPrefs.SetString("habitat", "campoDeTreinamento");
        PlayerPrefs.SetFloat("humor", 20f);
        // Setting jogoSalvo makes the reloaded pet's OnEnable pick up these reset values. idade
        // and the three attribute keys keep their saved values.
        PlayerPrefs.SetInt("jogoSalvo", 1);

        main.mainScript.entrouBatalha = false;

        SceneManager.LoadScene("inTrainingPlains");

        Instantiate(main.mainScript.morreuAnimPref);
    }

    /// <summary>
    /// Gives at most one level per 0.3-second tick and discards surplus exp: exp 130 becomes 0 with
    /// level plus 1. Nothing happens once level reaches levelMax.
    /// </summary>
    void verificaSeGanhouLevel() {
        if (exp >= 100 && level < levelMax) {
            exp = 0;
            saude = 100;
            energia = 100;
            qi += 1;
            level += 1;

            Instantiate(main.mainScript.levelUpAnimPref);
        }
    }

    /// <summary>
    /// Loops every 10 seconds. Hunger drops by vontadeDeComer through a spawned prefab, humor of
    /// 300 or more adds 5 energy, and fome at 1 or below takes 1 health directly.
    /// </summary>
    IEnumerator reduzEstatus() {
        while (true) {
            yield return new WaitForSeconds(10);
            adicionaFome(vontadeDeComer * -1);
            if (humor >= 300) {
                adicionaEnergia(5);
            }
            if (fome <= 1) {
                saude -= 1;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D ob) {
        if (ob.gameObject.tag == "tiro") {
            // A shot whose tipoTiro beats this pet's tipo counts as a critical hit; either way the
            // shot is destroyed on contact.
            if (natureTemDesvantagem(tipo, ob.gameObject.GetComponent<tiroScript>().tipoTiro)) {
                tomouTiroCritico();
                Destroy(ob.gameObject);
            }
            else {
                tomouTiro();
                Destroy(ob.gameObject);
            }
        }

    }

    /// <summary>
    /// Defense absorbs hits first, one point per hit, so quantidadeDefesa 3 soaks three hits. With
    /// none left, a normal hit costs 1 health and a critical one (tomouTiroCritico) costs 2.
    /// </summary>
    void tomouTiro() {
        if (quantidadeDefesa <= 0) {
            saude -= 1;
            Instantiate(main.mainScript.danoFXbarraVida);
        }
        else {
            quantidadeDefesa -= 1;
        }

        Instantiate(danoPref);


    }


    void tomouTiroCritico() {
        if (quantidadeDefesa <= 0) {
            saude -= 1;
            saude -= 1;
            Instantiate(main.mainScript.danoFXbarraVida);
        }
        else {
            quantidadeDefesa -= 1;
        }

        Instantiate(danoCriticoPref);


    }

    /// <summary>
    /// Exact, case-sensitive match on a six-type cycle: sword loses to magic, magic to nature,
    /// nature to veneno, veneno to angel, angel to dragon and dragon to sword. Any other pair
    /// returns false.
    /// </summary>
    public bool natureTemDesvantagem(string minhaNature, string natureTiro) {

        if (minhaNature == "sword" && natureTiro == "magic") {
            return true;
        }
        if (minhaNature == "magic" && natureTiro == "nature") {
            return true;
        }
        if (minhaNature == "nature" && natureTiro == "veneno") {
            return true;
        }
        if (minhaNature == "veneno" && natureTiro == "angel") {
            return true;
        }
        if (minhaNature == "angel" && natureTiro == "dragon") {
            return true;
        }
        if (minhaNature == "dragon" && natureTiro == "sword") {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Every 10 seconds, if fome is full and saude is below 100, spawns a health prefab worth
    /// main.pet's pulo. It then starts a fresh copy of itself by name, which keeps the loop going.
    /// </summary>
    IEnumerator contaTempoStatus() {

        yield return new WaitForSeconds(10);

        if (fomeCheia() && saude < 100) {
            clone = Instantiate(saudePref);
            clone.gameObject.GetComponent<adicionaSaude>().quantidadeSaude = main.pet.GetComponent<pet>().pulo;
        }

        StartCoroutine("contaTempoStatus");

    }

    bool fomeCheia() {
        if (fome >= 100) {
            return true;
        }
        return false;
    }

    bool alegriaCheia() {
        if (alegria >= 100) {
            return true;
        }
        return false;
    }

    bool saudeCheia() {
        if (saude >= 100) {
            return true;
        }
        return false;
    }

    bool energiaCheia() {
        if (energia >= 100) {
            return true;
        }
        return false;
    }

    bool estaNoHabitatPreferido() {
        return true;
    }


    void adicionaFome(int num) {
        clone = Instantiate(fomePref);
        clone.gameObject.GetComponent<adicionaFome>().quantidadeFome = num;
    }

    void adicionaEnergia(int num) {
        clone = Instantiate(energiaPref);
        clone.gameObject.GetComponent<adicionaEnergia>().quantidadeEnergia = num;
    }

}
