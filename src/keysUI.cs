/*
 * Battle data meter: a static total, reset in Start, grows by 35 to 59 per battle end and shows as
 * a fill out of 100.
 */
using UnityEngine;
using UnityEngine.UI;

public class keysUI : MonoBehaviour
{

    private static int quantidade;
    public Image imagemData;
    public Text textoQuantidade;

    // Use this for initialization
    void Start ()
    {
        quantidade = 0;
    }
	
	void FixedUpdate ()
    {
        textoQuantidade.text = quantidade.ToString();
        // Removed once full, which takes two or three battles.
        if(quantidade >= 100)
        {
            Destroy(gameObject);
        }
        imagemData.fillAmount = quantidade / 100.0f;
    }

    public static void adicionaBattleData()
    {
        quantidade += UnityEngine.Random.Range(35, 60);
    }
}
