/*
 * A click starts a battle by activating one enemy from inimigos. In inTrainingPlains with
 * vaiLutarComMugendramon at 1, index 2 is activated at no cost. Otherwise a random enemy is
 * picked, from indices 0 and 1 only in inTrainingPlains. The pet loses 30 fome, and also loses 5
 * saude when fome ends at 10 or below while saude is at least 10.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class botaoBatalha : MonoBehaviour
{

    public GameObject[] inimigos;
    private int maxInimigos;

    // Start is called before the first frame update
    void Start()
    {
        maxInimigos = inimigos.Length;
    }

    void FixedUpdate()
    {
       
    }

    void OnMouseDown()
     {
        if(PlayerPrefs.GetInt("vaiLutarComMugendramon") == 1 && SceneManager.GetActiveScene().name == "inTrainingPlains")
        {
            inimigos[2].gameObject.SetActive(true);   
        }
        else
        {
            if(SceneManager.GetActiveScene().name == "inTrainingPlains")
            {
                // This overwrites the length stored in Start for the rest of this object's life.
                maxInimigos = 2;
            }

            inimigos[Random.Range(0, maxInimigos)].gameObject.SetActive(true);
            main.pet.GetComponent<pet>().fome -= 30;

            if(main.pet.GetComponent<pet>().fome <= 10 && main.pet.GetComponent<pet>().saude >=10)
            {
                main.pet.GetComponent<pet>().saude -= 5;
            }
        }
         

        

     }
}
