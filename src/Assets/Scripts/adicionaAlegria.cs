using UnityEngine;

public class adicionaAlegria : MonoBehaviour
{
    public int quantidadeAlegria;
    public GameObject particulaAumenta, particulaReduz;

    void Awake()
    {
        
    }
    /// <summary>
    /// Applies the joy change once at start. A zero amount leaves both particle objects as they are
    /// in the scene.
    /// </summary>
    void Start()
    {
        
        main.pet.gameObject.GetComponent<pet>().alegria += quantidadeAlegria;

        //se a quantidade for maior que 0 dispara a particula de aumentar
        if(quantidadeAlegria > 0)
        {
            // The increase effect only gets its particle count capped, while the reduce effect is
            // hidden.
            particulaAumenta.gameObject.GetComponent<ParticleSystem>().maxParticles = 3;
            particulaReduz.gameObject.SetActive(false);
        }
        //se a quantidade for menor que 0 dispara a particula de reduzir
        if(quantidadeAlegria < 0)
        {
            particulaReduz.gameObject.GetComponent<ParticleSystem>().maxParticles = 3;
            particulaAumenta.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
