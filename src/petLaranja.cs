/*
 * Keeps one pet's stats in PlayerPrefs under keys ending in Laranja, separate from the keys pet
 * uses. Awake destroys the object unless the stored petLaranja name equals nome. Start writes the
 * current field values once while petLaranjaSalvo is still 0, and SaveGame sets that flag.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class petLaranja : MonoBehaviour {
    public string nome;
    public int saude;
    public int fome;
    public int alegria;
    public int disciplina;
    public int energia;

    public int angelAtribute;
    public int natureAtribute;
    public int swordAtribute;


    public int level;

    public string comida;
    public string habitat;

    void Awake() {
        if (PlayerPrefs.GetString("petLaranja") != nome) {
            Destroy(this.gameObject);
        }
    }


    // Use this for initialization
    void Start() {
        // GetInt returns 0 for a missing key, so this first save runs when the flag was never
        // written, and not again once SaveGame has stored 1.
        if (PlayerPrefs.GetInt("petLaranjaSalvo") == 0) {
            SaveGame();
        }
    }

    // Update is called once per frame
    void Update() {

    }

    void LoadGame() {
        saude = PlayerPrefs.GetInt("saudeLaranja");
        fome = PlayerPrefs.GetInt("fomeLaranja");
        alegria = PlayerPrefs.GetInt("alegriaLaranja");
        disciplina = PlayerPrefs.GetInt("disciplinaLaranja");
        energia = PlayerPrefs.GetInt("energiaLaranja");
        level = PlayerPrefs.GetInt("levelLaranja");
        comida = PlayerPrefs.GetString("comidaLaranja");
        habitat = PlayerPrefs.GetString("habitatLaranja");
    }

    void SaveGame() {
        PlayerPrefs.SetInt("saudeLaranja", saude);
        PlayerPrefs.SetInt("fomeLaranja", fome);
        PlayerPrefs.SetInt("alegriaLaranja", alegria);
        PlayerPrefs.SetInt("disciplinaLaranja", disciplina);
        PlayerPrefs.SetInt("energiaLaranja", energia);
        PlayerPrefs.SetInt("levelLaranja", level);
        // Also stores nome under petLaranja, the value Awake compares against.
        PlayerPrefs.SetString("petLaranja", nome);
        PlayerPrefs.SetString("comidaLaranja", comida);
        PlayerPrefs.SetString("habitatLaranja", habitat);
        PlayerPrefs.SetInt("petLaranjaSalvo", 1);

    }
}
