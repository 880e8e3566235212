using UnityEngine;

public class mudaHabitats : MonoBehaviour {

	public GameObject manager;
	public bool direita;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown (){
		if (direita == true) {
			// The manager must have irPraDireita and irPraEsquerda methods, or SendMessage fails.
			manager.SendMessage ("irPraDireita");
		} else {
			manager.SendMessage ("irPraEsquerda");
		}
	}
}
