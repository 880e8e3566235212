using UnityEngine;

public class clicaDestroy : MonoBehaviour
{
    public GameObject alvo;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Destroys the whole target object on click, not just one of its components.
    /// </summary>
    void OnMouseDown() 
    {
        if(alvo.gameObject != null)
            Destroy(alvo.gameObject);
    }
}
