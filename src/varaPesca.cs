/*
 * Keeps one fishing-rod progress bar alive across scene loads. Each physics step it turns pending
 * aumentaPesca points into progress, and at 100 it spawns 10 to 30 random prizes, one every 0.2
 * seconds. It hides offscreen in "lojaPasseLivre" and destroys itself in any other scene but the
 * one it started in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class varaPesca : MonoBehaviour
{
    public int quantidadePesca;
    public static int aumentaPesca;
    public Text tempoPorcentagem;
    public Image barra;
    public GameObject[] premios;
    public int quantidadePremio;
    public static GameObject varaPescaO;
    public string nomeHabitat;
    public Vector3 pos;
    void Start()
    {
        pos = gameObject.transform.position;
        nomeHabitat = SceneManager.GetActiveScene().name;
        // The first rod fills the static slot and later copies destroy themselves; once the
        // registered rod is destroyed, Unity's null check lets a new one take over.
        if (varaPescaO == null)
        {
            varaPescaO = gameObject;
        }
        else
        {
            Destroy(gameObject);
        }
        quantidadePremio = Random.Range(10, 31);
        DontDestroyOnLoad(gameObject);
    }

    void FixedUpdate()
    {
        atualiza();
    }

    void atualiza()
    {
        // One point is used per step: with aumentaPesca at 3 and progress at 98, the steps give
        // 99, then 100, which starts the prizes and resets to 0, then 1.
        if (aumentaPesca > 0)
        {
            aumentaPesca--;
            if(quantidadePesca <= 99)
            {
                quantidadePesca++;
            }
            
            if(quantidadePesca >= 100)
            {
                quantidadePremio = Random.Range(10, 31);
                StartCoroutine("premio");
                quantidadePesca = 0;
            }
        }
        if(SceneManager.GetActiveScene().name == "lojaPasseLivre")
        {
            gameObject.transform.position = new Vector3(1000, 0, 0);
        }
        else
        {
            gameObject.transform.position = pos;
        }

        tempoPorcentagem.text = quantidadePesca.ToString();
        barra.fillAmount = (float)quantidadePesca / 100;

        if (SceneManager.GetActiveScene().name != nomeHabitat)
        {
            if(SceneManager.GetActiveScene().name != "lojaPasseLivre")
            {
                Destroy(gameObject);
            }            
        }
    }


    IEnumerator premio()
    {
        while(quantidadePremio > 0)
        {
            Instantiate(premios[Random.Range(0, premios.Length)]);
            quantidadePremio--;
            yield return new WaitForSeconds(0.2f);            
        }
    }
}
