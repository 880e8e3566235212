using UnityEngine;

public class expPref : MonoBehaviour {
    public GameObject expUpPref;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D alvo)
    {
        // Only the pet collects it, spawning the exp effect and removing this pickup.
        if(alvo.gameObject.tag == "pet")
        {
           Instantiate(expUpPref);
            Destroy(gameObject);
        }
    }
}
