using UnityEngine;
using UnityEngine.UI;

public class agumonPet : MonoBehaviour
{
    public string nome;
    public float saude, fome, alegria, disciplina, energia;
    public float angelAtribute, natureAtribute, swordAtribute;
    public int level;
    public string comida, habitat;
    

    // Start is called before the first frame update
    void Start()
    {
        // Only the pet whose nome matches the saved digivice choice stays. Every other one removes
        // itself at start.
        if(PlayerPrefs.GetString("digiviceCoragem") != nome)
        {
            Destroy(gameObject);
        }
     
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Loading is handed to main.mainScript.
    /// </summary>
    void LoadGame()
    {
        main.mainScript.load();
    }

    void SaveGame()
    {
        
    }

}
