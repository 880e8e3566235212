/*
 * Same click-to-feed logic as the other food buttons, with its own cooldown coroutine. Stocked
 * daily food is spent first, one unit per click. The timed path applies only when the stock is at
 * zero.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class botaoMacarrao : MonoBehaviour {

    public Image vermelho;
    float tempoCarne;
    public GameObject comidaPref;

    /// <summary>
    /// Each enable refills the bar and starts a new countdown. Unity stops coroutines when the
    /// object is deactivated, so the timer restarts from full rather than resuming.
    /// </summary>
    void OnEnable() {
        vermelho.fillAmount = 1;
        StartCoroutine("tempoMacarrao");
    }

    void Update() {

    }

    void OnMouseDown() {
        if (PlayerPrefs.GetInt("dailyFoodAtual") >= 1) {
            Instantiate(comidaPref);
            int a = PlayerPrefs.GetInt("dailyFoodAtual");
            a -= 1;
            PlayerPrefs.SetInt("dailyFoodAtual", a);
            Instantiate(main.mainScript.clickAnimacao, this.gameObject.transform.position, this.gameObject.transform.rotation);
            return;
        }

        if (vermelho.fillAmount <= 0) {
            Instantiate(comidaPref);
            vermelho.fillAmount = 1;
            StartCoroutine("tempoMacarrao");
            Instantiate(main.mainScript.clickAnimacao, this.gameObject.transform.position, this.gameObject.transform.rotation);
        }
    }


    IEnumerator tempoMacarrao() {

        while (vermelho.fillAmount > 0) {
            yield return new WaitForSeconds(0.1f);
            vermelho.fillAmount -= 0.01f;
        }
        Instantiate(main.mainScript.skillReadyAnimPref, this.gameObject.transform.position, this.gameObject.transform.rotation);
    }

}
