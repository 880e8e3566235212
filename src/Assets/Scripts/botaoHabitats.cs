/*
 * Switches between two cameras on click. Start makes the main camera the enabled one and disables
 * cameraMundo, and each click swaps which of the two is enabled.
 */
using UnityEngine;

public class botaoHabitats : MonoBehaviour
{
    Camera cameraPet;
    public Camera cameraMundo;

    // Start is called before the first frame update
    void Start()
    {
        // The camera is kept in a field because Camera.main only finds enabled cameras, so it
        // could not be reached this way once disabled.
        cameraPet = Camera.main;
        cameraPet.enabled = true;
        cameraMundo.enabled = false;
    }

    void OnMouseDown()
    {
        if(cameraPet.enabled == true)
        {
            cameraPet.enabled = false;
            cameraMundo.enabled = true;
        }
        else
        {
            cameraPet.enabled = true;
            cameraMundo.enabled = false;
        }

    }
}
