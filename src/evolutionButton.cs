using UnityEngine;

public class evolutionButton : MonoBehaviour
{
    /// <summary>
    /// Only holds this count; Start and Update are empty.
    /// </summary>
    public int quantidadeEvolution;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
