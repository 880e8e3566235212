using UnityEngine;

public class loader : MonoBehaviour {
    public GameObject main;
    private GameObject clone;

    // Use this for initialization
    void Start () {
        // Spawns the main prefab only when no object named exactly "main" is found.
        clone = GameObject.Find("main");
        if (clone == null)
        {
            Instantiate(main);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
