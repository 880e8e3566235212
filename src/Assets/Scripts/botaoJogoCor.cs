/*
 * Every 0.5 seconds, colours imagem cor1 when the pet has at least 1 qi and cor2 otherwise. The
 * coroutine restarts itself after each wait until the object is deactivated or destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class botaoJogoCor : MonoBehaviour
{
    
    public Color cor1, cor2;
    public Image imagem;

    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("fupdate");
    }


    IEnumerator fupdate()
    {
        if(main.pet.GetComponent<pet>().qi >= 1)
            imagem.color = cor1;
        else
            imagem.color = cor2;

        yield return new WaitForSeconds(0.5f);
        StartCoroutine("fupdate");
    }



}
