using UnityEngine;

public class adicionaPesca : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Adds 10 to 109 to the shared fishing bonus, since the int upper bound is exclusive.
        varaPesca.aumentaPesca += Random.Range(10, 110);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
