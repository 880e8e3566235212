using UnityEngine;

public class adicionaSaude : MonoBehaviour
{
    public int quantidadeSaude;
    public GameObject particulaAumenta, particulaReduz;

    void Awake()
    {
        
    }
    
    /// <summary>
    /// Applies the health change once. A zero amount leaves both particle objects in their scene
    /// state.
    /// </summary>
    void Start()
    {
        // Requires main.pet to be set when this starts.
        main.pet.gameObject.GetComponent<pet>().saude += quantidadeSaude;
            
        //se a quantidade for maior que 0 dispara a particula de aumentar
        if(quantidadeSaude > 0)
        {
            particulaAumenta.gameObject.SetActive(true);
            particulaReduz.gameObject.SetActive(false);
        }
        //se a quantidade for menor que 0 dispara a particula de reduzir
        if(quantidadeSaude < 0)
        {
            particulaReduz.gameObject.SetActive(true);
            particulaAumenta.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
