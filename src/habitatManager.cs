/*
 * Carousel that shows one of the arvores objects at a time, tracked by pos; Awake starts at index
 * 0 and the two move methods wrap around the ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class habitatManager : MonoBehaviour {
    public GameObject[] arvores;
    public int pos;
    private string nomeScena;
    public GameObject youAreHere;
    // Use this for initialization
    void Awake()
    {
        desativaTodas();
        arvores[0].gameObject.SetActive(true);
        pos = 0;
    }


    void desativaTodas()
    {
        foreach(GameObject obj in arvores)
        {
            obj.gameObject.SetActive(false);
        }
    }


    void irPraDireita()
    {
        pos++;
        // Wraps past the last item: with 3 items, pos 2 becomes 3, fails the bound, and resets to
        // 0.
        if (pos +1 > arvores.Length)
        {
            pos = 0;
        }
        desativaTodas();
        arvores[pos].gameObject.SetActive(true);
    }

    void irPraEsquerda()
    {
        pos--;
        if (pos <= -1)
        {
            pos = arvores.Length -1;
        }
        desativaTodas();
        arvores[pos].gameObject.SetActive(true);
    }
}
