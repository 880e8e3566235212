/*
 * Destroys itself when the static apaga names its lane, resetting apaga to "nada" so one match
 * consumes each signal.
 */
using UnityEngine;

public class upLoadSomeQuandoErra : MonoBehaviour
{
    public string lane;
    public static string apaga;
    void Start()
    {
    
    }

    void FixedUpdate()
    {
        if(apaga == lane)
        {
            apaga = "nada";
            Destroy(gameObject);
        }
    
    }
}
