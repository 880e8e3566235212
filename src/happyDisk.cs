/*
 * Clicking spawns three error prefabs and sends aumentaDownloadAtaque three times to every object
 * tagged skill at that moment.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class happyDisk : MonoBehaviour {
    public GameObject errorBot;
    public GameObject errorMid;
    public GameObject errorTop;
    private GameObject[] ataques;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        Instantiate(errorBot);
        Instantiate(errorMid);
        Instantiate(errorTop);
        // The tag lookup runs on each click, so skills created later are reached by the next
        // click.
        ataques = GameObject.FindGameObjectsWithTag("skill");
        foreach(GameObject obj in ataques)
        {
            obj.gameObject.SendMessage("aumentaDownloadAtaque");
            obj.gameObject.SendMessage("aumentaDownloadAtaque");
            obj.gameObject.SendMessage("aumentaDownloadAtaque");
        }

    }

}
