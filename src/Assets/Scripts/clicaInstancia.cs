using UnityEngine;

public class clicaInstancia : MonoBehaviour
{
    public GameObject prefab;
    public bool instanciaNoStart;

    // Start is called before the first frame update
    void Start()
    {
        // With instanciaNoStart set, one copy appears at start and another with each click.
        if(instanciaNoStart)
            Instantiate(prefab);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnMouseDown() 
    {
        Instantiate(prefab);
    }
}
