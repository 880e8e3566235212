using UnityEngine;

public class SendMessageProObjeto : MonoBehaviour
{
    public string message;
    public GameObject objeto;

    // Start is called before the first frame update
    void Start()    
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// On click, calls the method named by message on every component of objeto.
    /// </summary>
    void OnMouseDown()
    {
        objeto.gameObject.SendMessage(message);
    }
}
