/*
 * On click, raises the menu until its y reaches 6; the loop runs within one call, so the menu
 * jumps in a single frame.
 */
using UnityEngine;

public class voltarMenu : MonoBehaviour
{
    public GameObject menu;
    Vector3 pos;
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
            pos = menu.gameObject.transform.position;
            pos.y += 0.0001f;
            menu.gameObject.transform.position = pos;
        }
    }
}
