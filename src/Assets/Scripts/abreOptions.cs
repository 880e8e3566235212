using UnityEngine;

public class abreOptions : MonoBehaviour 
{
    public GameObject optionPref;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnMouseDown()
    {
        //se não entrou na busca, aparece a opção
        if(!main.mainScript.entrouBatalha)
        {
            // Each click outside a battle spawns another copy of optionPref.
            Instantiate(optionPref);
        }
    }
}
