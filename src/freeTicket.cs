using UnityEngine;
using UnityEngine.SceneManagement;

public class freeTicket : MonoBehaviour {
    // Use this for initialization
    void Start () {
	    // The ticket stays only when freePass is 1 and the scene is not digirushDome.
	    if(PlayerPrefs.GetInt("freePass") != 1)
        {
            Destroy(gameObject);
        }
        if (SceneManager.GetActiveScene().name == "digirushDome")
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
}
