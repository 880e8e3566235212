/*
 * Sells and opens a portal. Start shows the on or off portal from the pagouPortal flag, and Update
 * disables the collider during battle so clicks are ignored. A click either pays for the portal
 * or, once it is paid, logs an analytics event and loads the parasitePost scene.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

public class portalManager : MonoBehaviour {
    public GameObject portalLigado, portalDesligado;
    public Collider2D col;
	// Use this for initialization
	void Start () {

        if (PlayerPrefs.GetInt("pagouPortal") == 0) {
            portalLigado.SetActive(false);
            portalDesligado.SetActive(true);
        } else {
            portalLigado.SetActive(true);
            portalDesligado.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (main.mainScript.entrouBatalha) {
            col.enabled = false;
        } else {
            col.enabled = true;
        }

    }

    void OnMouseDown() {
        

        // Paying costs 10 digiruby (25 becomes 15), sets pagouPortal and reloads the current scene
        // so Start shows the open portal. The return keeps the same click from also entering.
        if (!main.mainScript.entrouBatalha && PlayerPrefs.GetInt("pagouPortal") == 0 && PlayerPrefs.GetInt("digiruby") >= 10) {
            PlayerPrefs.SetInt("pagouPortal", 1);
            int digirubys = PlayerPrefs.GetInt("digiruby");
            digirubys -= 10;
            PlayerPrefs.SetInt("digiruby", digirubys);

            Scene s = SceneManager.GetActiveScene();
            SceneManager.LoadScene(s.name);
            return;
        }

        if (!main.mainScript.entrouBatalha && PlayerPrefs.GetInt("pagouPortal") == 1) {
            string eventName = "entrouNaDeepWeb";
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            parameters.Add("levelQuandoEntrou", main.pet.GetComponent<pet>().level);
            parameters.Add("dinheiroQuandoEntrou", main.mainScript.dinheiro);
            parameters.Add("petAtual", main.pet.GetComponent<pet>().nome);

            Analytics.CustomEvent(eventName, parameters);
            SceneManager.LoadScene("parasitePost");
        }
    }
}
