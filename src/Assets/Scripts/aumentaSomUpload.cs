using UnityEngine;

public class aumentaSomUpload : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Each spawn lowers the shared pitch by 0.2 and floors it at 0.6. cancelaUpload sets it
        // back to 2.
        main.mainScript.volumeUploadPref -= 0.2f;

        // At the floor, every further spawn grants one defense charge until quantidadeDefesa
        // reaches defesa.
        if(main.mainScript.volumeUploadPref <= 0.6f)
        {
            main.mainScript.volumeUploadPref = 0.6f;
            if(main.pet.GetComponent<pet>().defesa > main.pet.GetComponent<pet>().quantidadeDefesa)
            {
                main.pet.GetComponent<pet>().quantidadeDefesa++;
                Instantiate(main.mainScript.defesaUploadAnimPref);
            }
        }

        gameObject.GetComponent<AudioSource>().pitch = main.mainScript.volumeUploadPref;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
