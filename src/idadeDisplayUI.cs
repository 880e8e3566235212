/*
 * Every 3 seconds from Start, writes the pet's age into this object's Text, skipping while no pet
 * exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class idadeDisplayUI : MonoBehaviour {
    // Use this for initialization
    void Start () {
        InvokeRepeating("atualiza", 0.0f, 3.0f);
	}

    void atualiza()
    {
        if (main.pet != null)
        {
            gameObject.GetComponent<Text>().text = main.pet.GetComponent<pet>().idade.ToString();
        }
    }

}
