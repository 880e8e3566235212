/*
 * Stat holder that removes itself at Start unless PlayerPrefs digiviceCoragem equals its nome, so
 * only the matching object survives. LoadGame hands loading to main.mainScript.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class petCoragem : MonoBehaviour {
    public string nome;
    public float saude;
    public float fome;
    public float alegria;
    public float disciplina;
    public float energia;

    public float angelAtribute;
    public float natureAtribute;
    public float swordAtribute;


    public int level;

    public string comida;
    public string habitat;


    void Start() {
        if (PlayerPrefs.GetString("digiviceCoragem") != nome) {
            Destroy(this.gameObject);
        }
    }



    void Update() {

    }

    void LoadGame() {
        main.mainScript.load();
    }

    void SaveGame() {

    }
}
