/*
 * Counts the eggs collected in the run into the saved total, one at a time. Start loads the total
 * and shows it, then after 5 seconds it moves one egg from personagemScript.ovosColetados into num
 * every 0.03 seconds. Once the count reaches zero, it saves num and loads the dome scene 3 seconds
 * later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StageResults : MonoBehaviour
{
    public Text golgenEggsGetText;
    public Text TotalGoldenEggsText;
    int num;

    // Start is called before the first frame update
    void Start()
    {
        num = PlayerPrefs.GetInt("totalGoldenEggs");
        TotalGoldenEggsText.text = "x" + num;

        InvokeRepeating("adicionaEggs", 5, 0.03f);
    }

    public void adicionaEggs()
    {
        if(ControladorPersonagem.personagemScript.ovosColetados > 0)
        {
            ControladorPersonagem.personagemScript.ovosColetados--;
            num++; 
            TotalGoldenEggsText.text = "x" + num;
        }

        // This runs after the decrement, so the tick that moves the last egg also schedules the
        // exit. A count that is already zero exits on the first tick.
        if(ControladorPersonagem.personagemScript.ovosColetados == 0)
        {
            Invoke("saiDaDigiRush", 3);
            CancelInvoke("adicionaEggs");
        }
    }

    public void saiDaDigiRush()
    {
        PlayerPrefs.SetInt("totalGoldenEggs", num);
        SceneManager.LoadScene("digirushDome");
    }
}
