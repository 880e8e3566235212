using UnityEngine;

public class lojaGoldenEggsManager : MonoBehaviour {

	public GameObject[] lojas;
	private int num;

	// Use this for initialization
	void Start () {
		// FindGameObjectsWithTag returns only active objects, so the shops must be active at Start
		// before they are all hidden.
		lojas = GameObject.FindGameObjectsWithTag ("lojaGoldenEgg");
		// Integer Random.Range excludes the max, so num is an index from 0 to Length-1.
		num = Random.Range (0,lojas.Length);
		foreach ( GameObject lojasTodas in lojas ) {
			lojasTodas.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void chamaUmaLoja () {
		lojas [num].gameObject.SetActive (true);
	}
}
