using UnityEngine;

public class botaoHabitats : MonoBehaviour
{
    Camera um;
    public Camera cameraMundo;

    // Start is called before the first frame update
    void Start()
    {
        um = Camera.main;
        um.enabled = true;
        cameraMundo.enabled = false;
    }

    void OnMouseDown()
    {
        if(um.enabled == true)
        {
            um.enabled = false;
            cameraMundo.enabled = true;
        }
        else
        {
            um.enabled = true;
            cameraMundo.enabled = false;
        }

    }
}
