/*
 * Removes this object once the egg level saved under nomeOvo reaches 10.
 */
using UnityEngine;

public class liberaComOvo : MonoBehaviour {

    public string nomeOvo;

    // Use this for initialization
    void Start () {
	
	}
	
	void FixedUpdate () {
        if(PlayerPrefs.GetInt(nomeOvo) >= 10)
        {
            Destroy(gameObject);
        }
	}
}
