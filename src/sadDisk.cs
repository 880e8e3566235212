/*
 * On click, spawns three error prefabs and sends errouHack to every object tagged skill at that
 * moment. Each needs a receiver, since SendMessage requires one by default.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class sadDisk : MonoBehaviour {
    public GameObject errorBot, errorMid, errorTop;

    GameObject[] ataques;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown() {
        Instantiate(errorBot);
        Instantiate(errorMid);
        Instantiate(errorTop);

        ataques = GameObject.FindGameObjectsWithTag("skill");

        foreach(GameObject a in ataques) {
            a.gameObject.SendMessage("errouHack");
        }
    }
}
