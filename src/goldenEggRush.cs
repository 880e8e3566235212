/*
 * Golden egg pickup: when the object named personagem leaves its trigger, it shows a particle and
 * one random digimon from the array, counts an egg, hides itself and pays quantidadeRush into the
 * character's manaRush.
 */
using UnityEngine;
using UnityEngine.UI;


public class goldenEggRush : MonoBehaviour {
    public GameObject[] digimon;
    private int num;
    public GameObject particula;
    public int quantidadeRush;
	// Use this for initialization
	void Start () {
	
	}

    void OnTriggerExit2D(Collider2D obj)
    {
        if (obj.gameObject.name == "personagem")
        {
            particula.SetActive(true);
            // Detached so the particle and digimon stay active after this object is deactivated.
            particula.gameObject.transform.SetParent(null);
            num = UnityEngine.Random.Range(0, digimon.Length);
            ControladorPersonagem.personagemScript.ovosColetados++;
            digimon[num].gameObject.SetActive(true);
            digimon[num].gameObject.transform.SetParent(null);
            Invoke("adicionaRush", 0.0f);
            gameObject.SetActive(false);
        }
    }

    private void adicionaRush()
    {
        // Adds one point per re-invoke, capped at 100, then destroys the object: with 3 to give
        // and mana at 98 the steps yield 99, 100, 100.
        if(quantidadeRush > 0)
        {
            if(ControladorPersonagem.personagemScript.manaRush +1 >= 100)
            {
                ControladorPersonagem.personagemScript.manaRush = 100;
            }
            else
            {
                ControladorPersonagem.personagemScript.manaRush++;
            }
            quantidadeRush--;
            Invoke("adicionaRush", 0.0f);
        }
        else
        {
            Destroy(gameObject);
        }
    }

}
