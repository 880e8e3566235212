using UnityEngine;

public class climaDragon : MonoBehaviour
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
