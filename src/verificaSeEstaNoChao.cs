/*
 * Sets the character's grounded flag from platform triggers: each step spent touching a platform
 * sets it, leaving one clears it, and a platform still touched sets it again on the next step.
 */
using UnityEngine;

public class verificaSeEstaNoChao : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
    
    }

    void OnTriggerStay2D(Collider2D ob)
    {
        if (ob.gameObject.tag == "plataforma")
        {
            ControladorPersonagem.personagemScript.estaNoChao = true;
        }
    }
    void OnTriggerExit2D(Collider2D obj)
    {
        if (obj.gameObject.tag == "plataforma")
        {
            ControladorPersonagem.personagemScript.estaNoChao = false;
        }
    }
}
