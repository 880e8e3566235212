/*
 * Each frame, saves the final-boss flag to PlayerPrefs once the enemy health on this object is 5
 * or less.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ultimoChefe : MonoBehaviour
{
    public bool matouChefe;

    void Start()
    {
        matouChefe = false;
    }

    void Update()
    {
        if(gameObject.GetComponent<inimigoScript>().hp <= 5)
        {
            PlayerPrefs.SetInt("matouUltimoChefe", 1);            
        }
    }

 
}
