/*
 * Hides a lock overlay once its LockType is unlocked according to Common.LockCheck. It can also
 * make the princess chat object say when a given lock opens, sending the "Say" message to
 * Chat_Princess.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class Lock_Cntr : MonoBehaviour 
{
    public string LockType;

    GameObject Chat_Princess;
    Chat_Cntr CC;
    ArrayList arr = new ArrayList();

    void OnEnable()
    {
        // OnEnable runs before Start. Reset relies only on Common, so it works before
        // Chat_Princess is cached.
        Reset();
    }

    void Start()
    {
        Chat_Princess = GameObject.Find("Chat_Princess");
        CC = Chat_Princess.GetComponent<Chat_Cntr>();
        Reset();
    }
        
    public void Reset()
    {
        // "true" means unlocked, so the lock hides. Once inactive, OnEnable cannot run Reset again
        // until other code reactivates the object.
        if (Common.LockCheck(LockType).Equals("true"))
        {
            this.gameObject.SetActive(false);
        }
        else
        {
            this.gameObject.SetActive(true);
        }
    }

    public void Princess_Chat(string LockType)
    {
        GameObject FindLangMgr = GameObject.Find("Lang_Manager").gameObject;
        Lang_Manager langMgr = FindLangMgr.GetComponent<Lang_Manager>();
        // Only "Baby_2" and "Baby_3" send a message; any other value does nothing. The message is
        // a mood, a heading text, and a line with the LockCheck value between two texts.
        switch (LockType)
        {
            case "Baby_2":
                arr.Clear();
                arr.Add("Normal");
                arr.Add(langMgr.GetText("princess_chat_14"));
                arr.Add(langMgr.GetText("princess_chat_1") + " " + Common.LockCheck("Baby_2") + langMgr.GetText("princess_chat_2"));
                Chat_Princess.SendMessage("Say", arr);
                break;
            case "Baby_3":
                arr.Clear();
                arr.Add("Normal");
                arr.Add(langMgr.GetText("princess_chat_15"));
                arr.Add(langMgr.GetText("princess_chat_1") + " " + Common.LockCheck("Baby_3") + langMgr.GetText("princess_chat_2"));
                Chat_Princess.SendMessage("Say", arr);
                break;
        }
    }
}
