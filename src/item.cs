/*
 * Adds amounts to the saved digipart and digiruby counters with a read, add and write on
 * PlayerPrefs, and loads startingSite on request; a missing key counts as 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class item : MonoBehaviour {
    private int a;
	void Start () {
	
	}
	
	void Update () {
	
	}

    public void adicionaDigiPart(int quantidade)
    {
        a = PlayerPrefs.GetInt("digipart");
        a = a + quantidade;
        PlayerPrefs.SetInt("digipart", a);
    }

    public void adicionaRuby(int quantidade)
    {
        a = PlayerPrefs.GetInt("digiruby");
        a = a + quantidade;
        PlayerPrefs.SetInt("digiruby", a);
    }

    public void vaiPraStartingSite()
    {
        SceneManager.LoadScene("startingSite");
    }
}
