/*
 * Runs an egg support NPC that the player levels up by clicking and paying gold, with the level
 * saved in PlayerPrefs under nomeOvo. Start loads that level, then launches two self-restarting
 * coroutines: one spawns objetoPref copies by level tier, the other drifts the price every second.
 * FixedUpdate keeps the labels current and swaps the egg idle for the pet idle once the level
 * passes 9. Purchases read and change gold, humor and the battle flag held by main.mainScript and
 * main.pet.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class eggSupportScript : MonoBehaviour
{

    public int levelNPC;//isso sobe quando toca no npc, o level fica salvo no PlayerPrefs
    public int preco;
    public string nomeOvo;
    private int quantidadeAtual;
    public GameObject objetoPref;
    public GameObject idleOvo;
    public GameObject idlePet;
    public int quantidade;
    public Text precoText;
    public Text levelText;
    public int maxLevel;
    private int num;
    private GameObject clone;
    private string habitat;
    private int a;

    void Start()
    {
            levelNPC = PlayerPrefs.GetInt(nomeOvo);
        quantidadeAtual = quantidade;
        StartCoroutine("instanciaPref");
        StartCoroutine("bugNoPreco");
    }

    void FixedUpdate()
    {
        if (levelNPC == maxLevel)
        {
            precoText.gameObject.SetActive(false);
        }

        precoText.text = preco.ToString();
        levelText.text = levelNPC.ToString();

        if(levelNPC <= 9)
        {
            idleOvo.gameObject.SetActive(true);
            idlePet.gameObject.SetActive(false);
        }
        if (levelNPC > 9)
        {
            idleOvo.gameObject.SetActive(false);
            idlePet.gameObject.SetActive(true);
        }

    }
    void OnMouseDown()
    {
        ativaEfeitoNpc();
    }

    private void ativaEfeitoNpc()
    {
        // Needs enough gold, no active battle and a level below maxLevel; the new level is saved
        // before gold is taken.
        if(main.mainScript.dinheiro >= preco && (main.mainScript.entrouBatalha == false) && levelNPC < maxLevel)
        {
            Instantiate(main.mainScript.eggLevelUpAnimPref);
            levelNPC++;
            PlayerPrefs.SetInt(nomeOvo, levelNPC);//isso salva o level no PlayerPrefs
            main.pet.GetComponent<pet>().humor = main.pet.GetComponent<pet>().humor + 20;
            main.mainScript.dinheiro = main.mainScript.dinheiro - preco;
            main.pet.SendMessage("SaveGame");
        }
        else
        {
            // Every failed purchase lands here, a maxed egg included, and the tutorial only opens
            // outside battle.
            if (main.mainScript.entrouBatalha == false)
            {
                Instantiate(main.mainScript.supportEggTutorial);

            }
        }
    }

    IEnumerator instanciaPref()
    {

        yield return new WaitForSeconds(1f);
        // One copy per 10-level tier reached, at most five: level 25 spawns two. The cycle repeats
        // about every 21 seconds.
        if(levelNPC >= 10)
        {
            Instantiate(objetoPref);
        }
        if (levelNPC >= 20)
        {
            Instantiate(objetoPref);
        }
        if (levelNPC >= 30)
        {
            Instantiate(objetoPref);
        }
        if (levelNPC >= 40)
        {
            Instantiate(objetoPref);
        }
        if (levelNPC >= 50)
        {
            Instantiate(objetoPref);
        }

        yield return new WaitForSeconds(20f);
        StartCoroutine("instanciaPref");
    }


    IEnumerator bugNoPreco()
    {
        // Range(0, 2) yields 0 or 1, so rises and drops are equally likely, each by 0 to 10. A
        // price of 5 dropping by 8 gives -3, which is raised to 1 below.
        int a = UnityEngine.Random.Range(0, 2);
        if(a == 1  )
        {
            preco = preco + UnityEngine.Random.Range(0,11);
        }
        else
        {
            preco = preco - UnityEngine.Random.Range(0, 11);
        }
        if(preco <= 0)
        {
            preco = 1;
        }

        yield return new WaitForSeconds(1f);
        StartCoroutine("bugNoPreco");
    }


}
