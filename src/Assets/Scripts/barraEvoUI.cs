/*
 * Drives the evolution bar. Each physics step fills the bar and label from quantidade (0 to 100).
 * When the static completouUpload flag is set, a coroutine adds 5 to 20 points, one every 0.1
 * seconds, capped at 100.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class barraEvoUI : MonoBehaviour
{
    public Image evolutionBar;
    public Text porcentagem;
    public int quantidade;
    public static bool completouUpload;

    // Start is called before the first frame update
    void Start()
    {
        completouUpload = false;
    }

    void FixedUpdate()
    {
        evolutionBar.fillAmount = quantidade / 100f;
        porcentagem.text = quantidade.ToString();

        // While quantidade stays at 100, evolucaoInicio is sent to the pet on every FixedUpdate.
        if(quantidade >= 100)
        {
            quantidade = 100;
            main.pet.SendMessage("evolucaoInicio");
        }

        if(completouUpload)
        {
            StartCoroutine("adicionaEvo");
            completouUpload = false;
        }
    }

    IEnumerator adicionaEvo()
    {
        // The integer form of Random.Range excludes its upper bound, so this gives 5 to 20 steps.
        int quantidadeInt = Random.Range(5, 21);

        while(quantidadeInt > 0)
        {
            quantidadeInt--;
            if(quantidade <= 99)
                quantidade++;
            yield return new WaitForSeconds(0.1f);
        }
    }
}
