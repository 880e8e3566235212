using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class apareceDialogo : MonoBehaviour
{
    public GameObject dialogo;
    public float tempoAparecer;

    /// <summary>
    /// Hidden in Awake so the dialog never shows before the countdown, even for one frame.
    /// </summary>
    void Awake()
    {
        //desliga o dialogo
        dialogo.SetActive(false);
    }
    // Start is called before the first frame update
    void Start()
    {
        //inicializa a espera do tempo
        StartCoroutine("contaTempo");
    }

    /// <summary>
    /// Waits in whole seconds, so 2.5 waits 3 seconds. Zero or less shows the dialog at once.
    /// </summary>
    IEnumerator contaTempo()
    {
        while(tempoAparecer > 0)
        {
            yield return new WaitForSeconds(1);
            tempoAparecer--;
        }

        dialogo.SetActive(true);
    }
}
