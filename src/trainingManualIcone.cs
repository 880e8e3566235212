/*
 * Hides this icon on load unless the saved "trainingManual" flag is exactly 1.
 */
using UnityEngine;

public class trainingManualIcone : MonoBehaviour
{
    void Awake()
    {
        if(PlayerPrefs.GetInt("trainingManual") != 1)
        {
            gameObject.SetActive(false);
        }
    }

    void Update()
    {
    
    }
}
