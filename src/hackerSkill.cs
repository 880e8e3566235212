/*
 * Battle skill button that spends 30 pet energy per click to set main.mainScript.skillFoiAtivada,
 * and removes itself when unaffordable or outside a normal battle.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class hackerSkill : MonoBehaviour {

    private GameObject objeto;
    // Use this for initialization
    void Start () {
	
	}
	
	void FixedUpdate () {
        if(SceneManager.GetActiveScene().name == "tutorialBatalha")
        {
            main.pet.GetComponent<pet>().energia = 0;
        }
        if((main.mainScript.entrouBatalha == false) || (SceneManager.GetActiveScene().name == "tutorialBatalha") || (FleeSkill.singleton != null))
        {
            Destroy(gameObject);
        }
	}

    void OnMouseDown()
    {
        if(main.pet.GetComponent<pet>().energia >= 30)
        {
            main.mainScript.skillFoiAtivada = true;
            main.pet.GetComponent<pet>().energia = main.pet.GetComponent<pet>().energia - 30;
            // Removed once the remainder can't pay another use: 50 energy becomes 20, so the
            // button goes.
            if(main.pet.GetComponent<pet>().energia < 30)
            {
                Destroy(gameObject);
            }
        }
    }
}
