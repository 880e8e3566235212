using UnityEngine;

public class botaoDesafio : MonoBehaviour
{

    public string nomeScena;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

  
}
