/*
 * Moves a shot horizontally and cancels it against opposing shots; allied shots go right at 4.5
 * units per second, enemy shots go left.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class tiroScript : MonoBehaviour
{
    public string tipoTiro;
    public bool tiroAliado;

    void Start()
    {

    }

    void FixedUpdate()
    {
        if (tiroAliado)
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(4.5f, 0);
        }
        else
        {
            GetComponent<Rigidbody2D>().velocity = new Vector2(-4.5f, 0);
        }
    }

    void OnTriggerEnter2D(Collider2D ob)
    {
        // Only shots from opposite sides cancel, and the other object must carry this component,
        // since its flag is read.
        if(ob.gameObject.tag == "tiro" && tiroAliado != ob.GetComponent<tiroScript>().tiroAliado)
        {
            Instantiate(main.mainScript.tiroBloqueadoAnim, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(ob.gameObject);
        }
    }

    /// <summary>
    /// True when natureTiro is the next name after minhaNature in the cycle sword, magic, nature,
    /// veneno, angel, dragon and back to sword; for example, sword against magic is true, magic
    /// against sword is false, and equal or unknown names give false.
    /// </summary>
    public bool natureTemDesvantagem(string minhaNature, string natureTiro)
    {
        if(minhaNature == "sword" && natureTiro == "magic")
        {
            return true;
        }
        if (minhaNature == "magic" && natureTiro == "nature")
        {
            return true;
        }
        if (minhaNature == "nature" && natureTiro == "veneno")
        {
            return true;
        }
        if (minhaNature == "veneno" && natureTiro == "angel")
        {
            return true;
        }
        if (minhaNature == "angel" && natureTiro == "dragon")
        {
            return true;
        }
        if (minhaNature == "dragon" && natureTiro == "sword")
        {
            return true;
        }
        return false;
    }


}
