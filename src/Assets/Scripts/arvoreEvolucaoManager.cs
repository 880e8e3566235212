/*
 * Shows one entry of arvores at a time. Awake hides them all and shows the first, and the left and
 * right methods step pos with wraparound, hiding everything before showing the new entry.
 */
using UnityEngine;

public class arvoreEvolucaoManager : MonoBehaviour
{
    public GameObject[] arvores;
    public int pos;

    void Awake()
    {
        desativaTodas();
        arvores[0].gameObject.SetActive(true);
        pos = 0;
    }
    void Start()
    {
        
    }

    void desativaTodas()
    {
        foreach(GameObject x in arvores)
        {
            x.gameObject.SetActive(false);
        }
    }

    void irPraDireita()
    {
        pos++;

        // With 3 entries, pos 2 steps to 3, and since 3+1 > 3 it wraps to 0.
        if(pos+1 > arvores.Length)
        {
            pos = 0;
        }


        desativaTodas();
        arvores[pos].gameObject.SetActive(true);
    }

    void irPraEsquerda()
    {
       
        pos--;

        if(pos <= -1)
        {
            pos = arvores.Length-1;
        }
     
        desativaTodas();
        arvores[pos].gameObject.SetActive(true);
    }
}
