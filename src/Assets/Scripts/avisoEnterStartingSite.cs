using UnityEngine;

public class avisoEnterStartingSite : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removed once matouUltimoChefe is saved as 1.
        if(PlayerPrefs.GetInt("matouUltimoChefe") == 1)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
