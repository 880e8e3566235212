using UnityEngine;

public class abreLink : MonoBehaviour
{
    public string url;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Opens url with the platform's default handler when this object's collider is clicked.
    /// </summary>
    void OnMouseDown() 
    {
        Application.OpenURL(url);
    }
}
