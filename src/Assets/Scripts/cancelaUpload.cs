using UnityEngine;

public class cancelaUpload : MonoBehaviour
{
    public string lane;
    // Start is called before the first frame update
    void Start()
    {
        // Resets the shared upload pitch to 2 and hands lane to upLoadSomeQuandoErra.
        main.mainScript.volumeUploadPref = 2;
        upLoadSomeQuandoErra.apaga = lane;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
