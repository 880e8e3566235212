using UnityEngine;
using UnityEngine.UI;

public class barraFome : MonoBehaviour
{
   

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        
    }
}
