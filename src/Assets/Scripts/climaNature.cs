using UnityEngine;

public class climaNature : MonoBehaviour
{
    public GameObject climaPref;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
