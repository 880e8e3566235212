using UnityEngine;

public class voltarMenu : MonoBehaviour
{
    public GameObject menu;
    Vector3 y;
    void Start()
    {
      
    }

    void Update()
    {
      
    }
   

    void OnMouseDown()
    {
        while(menu.gameObject.transform.position.y < 6)
        {
            y = menu.gameObject.transform.position;
            y.y += 0.0001f;
            menu.gameObject.transform.position = y;
        }
    }
}
