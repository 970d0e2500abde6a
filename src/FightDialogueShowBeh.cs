/*
 * Displays a chat bubble for a received dialogue id. It looks the content up in the dialogue
 * panel's shared dictionary, shows it as text or as a sprite depending on the id's prefix, and
 * sizes the background to fit. The bubble hides two seconds after the latest call.
 */
using UnityEngine;
using System.Collections;
using zillionaire.command;
using System.Collections.Generic;
using zillionaire.uicommon;
using config;
using pomelo;
using pomelo.area;


public class FightDialogueShowBeh : MonoBehaviour
{

    public GameObject dialogContent;
    public UISprite showSprite;
    public UILabel showLabel;
    public UISprite bgSprite;


    public Dictionary<string, string> dialogueDic = new Dictionary<string, string>();

    void Awake()
    {
        dialogContent.SetActive(false);
    }


    public void ShowDialogContent(string id)
    {
        // Builds the shared dictionary if the dialogue panel has not yet done so, so the lookup
        // works whichever side runs first.
        if (UIFightSceneBeh.Instance().dialoguePanelBeh.dialogueDictionary == null)
        {
            UIFightSceneBeh.Instance().dialoguePanelBeh.dialogueDictionary = new Dictionary<string, string>();
            UIFightSceneBeh.Instance().dialoguePanelBeh.InitDialogueList();
        }
        FightDialoguePanelBeh fpb = UIFightSceneBeh.Instance().dialoguePanelBeh; 

        // Both prefix checks run in turn. An id with neither prefix changes nothing inside the
        // bubble but still shows it. An id shorter than the prefix makes Substring throw, and an
        // id missing from the dictionary makes the indexer throw.
        if (id.Substring(0, FightDialoguePanelBeh.text.Length) == FightDialoguePanelBeh.text)
        {
            showLabel.text = fpb.dialogueDictionary[id];
            showSprite.gameObject.SetActive(false);
            // Text bubbles are 40 wider than the label, e.g. a 100-wide label gives a 140-wide
            // background.
            bgSprite.width = showLabel.width + 40;
            bgSprite.height =62;
            showLabel.gameObject.SetActive(true);
        }
        if (id.Substring(0, FightDialoguePanelBeh.brow.Length ) == FightDialoguePanelBeh.brow)
        {
            showSprite.SetSpriteNameAndMakePixelPerfect(fpb.dialogueDictionary[id]);
            showSprite.gameObject.SetActive(true);
            bgSprite.width = 78;
            bgSprite.height = 81;
            showLabel.gameObject.SetActive(false);
        }
        dialogContent.SetActive(true);
        // Restarting by name means a new message resets the two-second hide instead of an older
        // timer hiding it early.
        StopCoroutine("AutoDis");
        StartCoroutine("AutoDis");
    }


    IEnumerator AutoDis()
    {
        yield return new WaitForSeconds(2f);
        dialogContent.SetActive(false);
    }
}
