/*
 * Keeps one copy each of disco1 and disco2 alive during battle and destroys them when battle ends.
 */
using UnityEngine;

public class discosTutorial : MonoBehaviour {
	public GameObject disco1;
	public GameObject disco2;

	private GameObject clone1;
	private GameObject clone2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		if (main.mainScript.entrouBatalha) {
			// A new copy is made only after the previous one is gone. Unity's null test also
			// treats destroyed objects as null.
			if(clone1 == null)
			clone1 = Instantiate(disco1);
			
			if(clone2 == null)
			clone2 = Instantiate(disco2);
			
			
		} else {
			if(clone1 != null)
				Destroy(clone1.gameObject);
			
			if(clone2 != null)
				Destroy(clone2.gameObject);
			
		}
	}
}
