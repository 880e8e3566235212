using UnityEngine;

public class adicionaFome : MonoBehaviour
{
    public int quantidadeFome;
    public GameObject particulaAumenta, particulaReduz;

    void Awake()
    {
        
    }
    
    /// <summary>
    /// Because zero becomes 5, this feeds the pet unless the amount is set negative.
    /// </summary>
    void Start()
    {
        //se a quantidade for 0 ela seta a default de cada particula, que é 5
        if(quantidadeFome == 0)
            quantidadeFome = 5;

        //se o pet existir adiciona o fome
        if(main.pet != null)
            main.pet.gameObject.GetComponent<pet>().fome += quantidadeFome;
            
        //se a quantidade for maior que 0 dispara a particula de aumentar
        if(quantidadeFome > 0)
        {
            // The particles still play when there is no pet, even though no hunger is added.
            particulaAumenta.gameObject.SetActive(true);
            particulaReduz.gameObject.SetActive(false);
        }
        //se a quantidade for menor que 0 dispara a particula de reduzir
        if(quantidadeFome < 0)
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
