/*
 * Controls a visiting NPC. On enable it rolls 0 to 100 and deactivates itself on 31 or more; in
 * tutorialBatalha2 the roll is fixed at 10, so the NPC stays. It then shows its canvas and starts
 * a visit timer of 30 to 299 seconds. One click outside a battle hides the canvas and the pet and
 * shows the speech object. When the timer runs out, it clears NPCManager.temVisita and deactivates
 * the NPC.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class bossBattleScript : MonoBehaviour
{
    public GameObject falaPref;
    public int premio;
    public int tempoVisitaNum;
    int num;
    public GameObject disciplinaPrefUp;
    GameObject clone;
    public bool jaUsou;
    public GameObject canvas;
    public GameObject pet;

    int sorteio;
    
    void OnEnable()
    {
        sorteio = 10;
        

        if(SceneManager.GetActiveScene().name != "tutorialBatalha2")
            sorteio = Random.Range(0, 101);

        if(sorteio >= 31)
            gameObject.SetActive(false);

    
        canvas.gameObject.SetActive(true);
        jaUsou = false;
        tempoVisitaNum = Random.Range(30,300);
        // This is skipped when the roll above deactivated the object, since a coroutine cannot
        // start on an inactive object.
        if(gameObject.activeInHierarchy) StartCoroutine("tempoVisita");
    }

    void FixedUpdate()
    {
        
    }

    void OnMouseDown() 
    {
        ativaEfeitoNpc();
    }

    void ativaEfeitoNpc()
    {
        if(!jaUsou)
        {
            if(!main.mainScript.entrouBatalha)
            {
                jaUsou = true;
                canvas.gameObject.SetActive(false);
                pet.gameObject.SetActive(false);
                falaPref.gameObject.SetActive(true);
            }
        }
    }

    IEnumerator tempoVisita()
    {
        while(tempoVisitaNum > 0)
        {
            yield return new WaitForSeconds(1);
            tempoVisitaNum--;

            // After a click, the countdown is reset to 1 after every decrement for as long as
            // jaUsou stays true.
            if(jaUsou)
                tempoVisitaNum = 1;
        }

        //renova a barra e desliga o npc
        NPCManager.temVisita = false;
        gameObject.SetActive(false);
    }
}
