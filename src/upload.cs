/*
 * Clicking an upload item spawns a lane-specific effect and sends an upgrade message to every
 * object tagged "skill". Each physics step, the item's height picks its lane and shows the
 * matching label. uploadQualNumero picks the message: -1 and 5 skip lane detection and send
 * lane-free messages.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class upload : MonoBehaviour
{
    public GameObject[] ataques;
    public int uploadQualNumero;
    public string lane;
    public GameObject upLoadTop, upLoadMid, upLoadBot;
    public GameObject particula, texto, skill;
    public Text basicT, midT, especialT;
    static Dictionary<string, int> az;

    void Start()
    {
       
    }

    void FixedUpdate()
    {
    
        detectaLane();
    }

    void OnMouseDown()
    {
        // Only the numbers 0 and 1 are saved as the last disk; other values leave the earlier
        // setting in place.
        if(uploadQualNumero == 0)
        {
            PlayerPrefs.SetInt("ultimoDisk", 0);
        }

        if(uploadQualNumero == 1)
        {
            PlayerPrefs.SetInt("ultimoDisk", 1);
        }

        // Nothing spawns or is sent unless lane is one of the three names, and that includes -1
        // and 5, whose lane is never set here.
        switch (lane)
        {
            case "bot":
                Instantiate(upLoadBot);
                mandaMessage();
                break;
            case "mid":
                Instantiate(upLoadMid);
                mandaMessage();
                break;
            case "top":
                Instantiate(upLoadTop);
                mandaMessage();
                break;

        }
    
    }

    void detectaLane()
    {
        // Any value of -1 or lower, and 5, keeps the lane it already has.
        if(uploadQualNumero <= -1 || uploadQualNumero == 5)
        {
            return;
        }

        // The checks run from the lowest band up: a y of -3 gives bot, 0 gives mid and 3 gives
        // top. Above 5 nothing changes, so the lane and labels stay as last set.
        if (gameObject.transform.position.y <= -2.14)
        {
            lane = "bot";
            basicT.gameObject.SetActive(true);
            midT.gameObject.SetActive(false);
            especialT.gameObject.SetActive(false);
        }
        else
        if (gameObject.transform.position.y <= 1.4)
        {
            lane = "mid";
            basicT.gameObject.SetActive(false);
            midT.gameObject.SetActive(true);
            especialT.gameObject.SetActive(false);
        }
        else
        if (gameObject.transform.position.y <= 5)
        {
            lane = "top";
            basicT.gameObject.SetActive(false);
            midT.gameObject.SetActive(false);
            especialT.gameObject.SetActive(true);
        }
    }

    void mandaMessage()
    {
        // The skill list is gathered fresh on each click, so skills spawned since the last click
        // are included.
        ataques = GameObject.FindGameObjectsWithTag("skill");
        if(uploadQualNumero == 5)
        {
            foreach (GameObject skill in ataques)
            {
                skill.gameObject.SendMessage("uploadTotal");
            }
            return;
        }

        if(uploadQualNumero == -1)
        {
            foreach (GameObject skill in ataques)
            {
                skill.gameObject.SendMessage("uploadReduz");
            }
            return;
        }

        // For 0 and 1, each skill gets one message naming the lane and the number, so top with 1
        // sends uploadTop1; any other number sends nothing.
        foreach (GameObject skill in ataques)
        {
            if (lane == "top" && uploadQualNumero == 1)
            {                
                skill.gameObject.SendMessage("uploadTop1");
            }

            if (lane == "top" && uploadQualNumero == 0)
            {                
                skill.gameObject.SendMessage("uploadTop0");
            }

            if (lane == "mid" && uploadQualNumero == 1)
            {                
                skill.gameObject.SendMessage("uploadMid1");
            }

            if (lane == "mid" && uploadQualNumero == 0)
            {                
                skill.gameObject.SendMessage("uploadMid0");
            }

            if (lane == "bot" && uploadQualNumero == 1)
            {                
                skill.gameObject.SendMessage("uploadBot1");
            }
            if (lane == "bot" && uploadQualNumero == 0)
            {                
                skill.gameObject.SendMessage("uploadBot0");
            }
        }
    }
}
