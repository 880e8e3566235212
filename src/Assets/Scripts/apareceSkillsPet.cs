/*
 * Each click toggles the pet's skills menu. The static apareceu flag records whether the menu is
 * shown, and enabling this object resets that flag to false.
 */
using UnityEngine;

public class apareceSkillsPet : MonoBehaviour
{
    public static bool apareceu;

    void OnEnable()
    {
        apareceu = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown() 
    {
        if(!apareceu)
        {
            main.pet.GetComponent<pet>().menuSkills.gameObject.SetActive(true);
            apareceu = true;
        }
        else
        {
            main.pet.GetComponent<pet>().menuSkills.gameObject.SetActive(false);
            apareceu = false;
        }
    }
}
