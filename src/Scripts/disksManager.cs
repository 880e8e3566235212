using UnityEngine;

public class disksManager : MonoBehaviour {

	/// <summary>
	/// Holds disk references set in the Inspector; nothing here reads them.
	/// </summary>
	public GameObject[] disks;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
