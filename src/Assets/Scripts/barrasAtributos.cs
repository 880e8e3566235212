using UnityEngine;
using UnityEngine.UI;

public class barrasAtributos : MonoBehaviour
{
    public bool nature, sword, angel;


    // Start is called before the first frame update
    void Start()
    {
        // Registers this image in a static slot on pet. With several flags set, it fills each of
        // those slots.
        if(angel)
            pet.barraAngelAtribute = gameObject.GetComponent<Image>();

        if(nature)
            pet.barraNatureAtribute = gameObject.GetComponent<Image>();

        if(sword)
            pet.barraSwordAtribute = gameObject.GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
