/*
 * Food button with a daily allowance and a cooldown. While dailyFoodAtual is at least 1, each
 * click spawns comidaPref and decrements the count. After that, a click works only once the red
 * fill has drained, and it refills the fill and restarts the drain. Enabling the object resets the
 * fill and starts the drain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class botaoMaca : MonoBehaviour
{
    public Image vermelho;
    float tempoCarne;

    public GameObject comidaPref;

    void OnEnable()
	{
        vermelho.fillAmount = 1;
        StartCoroutine("tempoMaca");
	}

    

    void OnMouseDown()
    {
        // Clicks paid from the daily allowance leave the fill and the drain untouched.
        if(PlayerPrefs.GetInt("dailyFoodAtual") >= 1)
        {
            //instancia a comida e decrementa o contador
            Instantiate(comidaPref);
            int a;
            a = PlayerPrefs.GetInt("dailyFoodAtual");
            a--;
            PlayerPrefs.SetInt("dailyFoodAtual", a);
            Instantiate(main.mainScript.clickAnimacao, gameObject.transform.position, gameObject.transform.rotation);
        }
        else
        {
             if(vermelho.fillAmount <= 0)
            {
                Instantiate(comidaPref);

                vermelho.fillAmount = 1;
                StartCoroutine("tempoMaca");
                Instantiate(main.mainScript.clickAnimacao, gameObject.transform.position, gameObject.transform.rotation);
            }
        }
       
    }

    /// <summary>
    /// The fill drains by 0.01 every 0.1 seconds, so a full bar empties in about 10 seconds, after
    /// which the ready animation spawns.
    /// </summary>
    IEnumerator tempoMaca()
    {
        while(vermelho.fillAmount > 0)
        {
            yield return new WaitForSeconds(0.1f);
            vermelho.fillAmount -= 0.01f;
        }

        Instantiate(main.mainScript.skillReadyAnimPref, gameObject.transform.position, gameObject.transform.rotation);
    }
}
