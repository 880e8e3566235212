/*
 * Gives the pet experience gradually. A coroutine spawns one particle and adds 1 exp every 0.2
 * seconds until quantidade reaches zero, then destroys this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class adicionaExp : MonoBehaviour
{
    public int quantidade;
    public GameObject avisoGanhouXp;
    public GameObject particula;
    private GameObject clone;

    void Start()
    {
        StartCoroutine("chamaParticula");
        // StartCoroutine runs the loop up to its first yield right away, so quantidade has already
        // dropped by one here. With 5, the notice receives 4.
        clone = Instantiate(avisoGanhouXp);
        clone.GetComponent<textoXpUp>().quantidadeExp = quantidade;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    IEnumerator chamaParticula()
    {
        while(quantidade > 0)
        {
            clone = Instantiate(particula);
            clone.gameObject.SetActive(true);
            quantidade--;
            main.pet.GetComponent<pet>().exp += 1;
            yield return new WaitForSeconds(0.2f);
        }

        Destroy(gameObject);

    }
}
