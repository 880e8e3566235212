/*
 * Each time the object is enabled, it shifts one pet attribute by quantidade, chosen by atributo.
 * dragon and angel lower and raise angelAtribute, sword and magic raise and lower swordAtribute,
 * and nature raises natureAtribute. Any other string changes nothing.
 */
using UnityEngine;

public class adicionaAtribute : MonoBehaviour
{
    public string atributo;
    public int quantidade;

    void OnEnable()
    {
        if(atributo == "dragon")
        {
            main.pet.GetComponent<pet>().angelAtribute -= quantidade;
        }

        if(atributo == "angel")
        {
            main.pet.GetComponent<pet>().angelAtribute += quantidade;
        }

        if(atributo == "sword")
        {
            main.pet.GetComponent<pet>().swordAtribute += quantidade;
        }

        if(atributo == "magic")
        {
            main.pet.GetComponent<pet>().swordAtribute -= quantidade;
        }

        if(atributo == "nature")
        {
            main.pet.GetComponent<pet>().natureAtribute += quantidade;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
