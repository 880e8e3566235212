/*
 * Applies a habitat's effect on the pet while the scene runs. Start records nome under
 * nomeHabitat, which inimigoScript uses for its kill counters, shows the icon for atributoHabitat,
 * and starts a coroutine that every 30 seconds nudges one pet attribute and raises humor by 10
 * when the pet's tipo matches the habitat.
 */
using UnityEngine;
using System.Collections;

public class habitat : MonoBehaviour
{
    public string atributoHabitat;
    public GameObject[] iconesHabitats;
    public string nome;
    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetString("nomeHabitat", nome);
        // Icon slots: 0 dragon, 1 angel, 2 nature, 3 veneno, 4 sword, 5 magic; any other value
        // shows none.
        if (atributoHabitat == "dragon")
        {
            iconesHabitats[0].gameObject.SetActive(true);
        }

        if (atributoHabitat == "angel")
        {
            iconesHabitats[1].gameObject.SetActive(true);
        }
        if (atributoHabitat == "nature")
        {
            iconesHabitats[2].gameObject.SetActive(true);
        }
        if (atributoHabitat == "veneno")
        {
            iconesHabitats[3].gameObject.SetActive(true);
        }
        if (atributoHabitat == "sword")
        {
            iconesHabitats[4].gameObject.SetActive(true);
        }
        if (atributoHabitat == "magic")
        {
            iconesHabitats[5].gameObject.SetActive(true);
        }

        StartCoroutine("contaTempoStatus");
    }

    IEnumerator contaTempoStatus()
    {
        yield return new WaitForSeconds(30);
        // Each pair pushes one axis: angel and dragon on angelAtribute, nature and veneno on
        // natureAtribute, sword and magic on swordAtribute; evolucoes compares these against 90
        // and 10.
        if (atributoHabitat == "dragon")
        {
            main.pet.GetComponent<pet>().angelAtribute--;
        }

        if (atributoHabitat == "angel")
        {
            main.pet.GetComponent<pet>().angelAtribute++;
        }
        if (atributoHabitat == "nature")
        {
            main.pet.GetComponent<pet>().natureAtribute++;
        }
        if (atributoHabitat == "veneno")
        {
            main.pet.GetComponent<pet>().natureAtribute--;
        }
        if (atributoHabitat == "sword")
        {
            main.pet.GetComponent<pet>().swordAtribute++;
        }
        if (atributoHabitat == "magic")
        {
            main.pet.GetComponent<pet>().swordAtribute--;
        }

        if(atributoHabitat == main.pet.GetComponent<pet>().tipo)
        {
            main.pet.GetComponent<pet>().humor += 10;
        }
        StartCoroutine("contaTempoStatus");
    }
    
}
