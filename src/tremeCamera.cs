/*
 * Plays the main camera's default animation once when this object starts.
 */
using UnityEngine;

public class tremeCamera : MonoBehaviour
{
    void Start()
    {
        Camera.main.gameObject.GetComponent<Animation>().Play();
    }

    void Update()
    {

    }
}
