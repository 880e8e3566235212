/*
 * Runs a 2D character sideways at velocidade on every physics step, jumps on click only while
 * estaNoChao is true, and stops and shows resultados on touching an object tagged fimDaFase; Awake
 * stores the instance in the static personagemScript.
 */
using UnityEngine;

public class ControladorPersonagem : MonoBehaviour
{
    public static ControladorPersonagem personagemScript;
    public int ovosColetados;
    public int manaRush;
    public bool estaNoChao;
    public float velocidade;
    public float forcaPulo;
    public GameObject resultados;

    void Awake()
    {
        personagemScript = this;
    }

    void FixedUpdate()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(velocidade, GetComponent<Rigidbody2D>().velocity.y);
    }

    void OnMouseDown()
    {
        if (estaNoChao)
        {
            GetComponent<Rigidbody2D>().AddForce(new Vector2(0, forcaPulo));
        }
    }

    void OnTriggerEnter2D(Collider2D ob)
    {
        if (ob.gameObject.tag == "fimDaFase")
        {
            // FixedUpdate rewrites the x velocity from this field on every step, so setting it to
            // zero halts the run.
            velocidade = 0;
            resultados.SetActive(true);
        }
    }
}
