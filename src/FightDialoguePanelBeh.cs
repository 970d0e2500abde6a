/*
 * Chat picker for a fight. Awake creates one item per config entry of group "LBQ" under browGrid
 * and of group "LWZ" under charGrid, points each item's button message at this panel, and fills
 * dialogueDictionary with id-to-content pairs. BrowClick and CharClick switch which grid is
 * visible and which tab background is lit. OnContentClick sends a C2SFightChat carrying the
 * clicked item's id, closes the panel and lets the board take touches again at the end of the
 * frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using config;
using zillionaire.uicommon;
using pomelo.area;
using protocol;

public class FightDialoguePanelBeh : AbsFightInfoPanelBeh
{
    public UIGrid browGrid;
    public UIGrid charGrid;
    public UISprite browBtnBg ;
    public UISprite charBtnBg ;

    public UIDraggablePanel browPanel;
    public UIDraggablePanel charPanel;

    /// <summary>
    /// Maps config id to content, which is text for "LWZ" entries and a sprite name for "LBQ"
    /// entries. FightDialogueShowBeh also creates and fills it when null, so whichever runs first
    /// builds it.
    /// </summary>
    public Dictionary<string, string> dialogueDictionary ;

    string browPath = "Prefabs/Fight/Brow" ;
     string charPath = "Prefabs/Fight/Text" ;

    List<config.DialogueConfig> browList = new List<config.DialogueConfig>() ;
    List<config.DialogueConfig> charList = new List<config.DialogueConfig>() ;

    /// <summary>
    /// Id prefixes that FightDialogueShowBeh compares against to choose text or sprite display.
    /// They match the group keys used as literals in Awake and InitDialogueList.
    /// </summary>
    public static string text = "LWZ";
    public static string brow = "LBQ"; 

    void Awake()
    {
        browList = config.Config.Instance().GetFightDialogue("LBQ").DialogueList;
        charList = config.Config.Instance().GetFightDialogue("LWZ").DialogueList;
        browBtnBg.spriteName = "Talking_Button_LabelLight" ;
        charBtnBg.spriteName = "Talking_Button_LabelDark" ;
        browGrid.gameObject.SetActive(true);
        charGrid.gameObject.SetActive(false);
        AotSafe.ForEach<DialogueConfig>(browList, conf =>
        {
            InitialContext(browPath, conf.Id, conf.Context);
        });
        AotSafe.ForEach<DialogueConfig>(charList, conf =>
        {
            InitialContext(charPath, conf.Id, conf.Context);
        });

        // Skipped when FightDialogueShowBeh has already created and filled the dictionary.
        if (dialogueDictionary == null)
        {
            dialogueDictionary = new Dictionary<string, string>();
            InitDialogueList();
        }

    }

    /// <summary>
    /// Reloads both lists and adds each id once. For a duplicate id the first content added wins,
    /// and "LBQ" entries are added before "LWZ" ones. dialogueDictionary must be non-null before
    /// the call.
    /// </summary>
    public void InitDialogueList()
    {
        browList = config.Config.Instance().GetFightDialogue("LBQ").DialogueList;
        charList = config.Config.Instance().GetFightDialogue("LWZ").DialogueList;
        AotSafe.ForEach<DialogueConfig>(browList, conf =>
        {
            if (!dialogueDictionary.ContainsKey(conf.Id))
            {
                dialogueDictionary.Add(conf.Id, conf.Context);
            }
        });
        AotSafe.ForEach<DialogueConfig>(charList, conf =>
        {
            if (!dialogueDictionary.ContainsKey(conf.Id))
            {
                dialogueDictionary.Add(conf.Id, conf.Context);
            }
        });

    }

    /// <summary>
    /// Board touch is blocked while the panel is open; it is given back when the panel is closed.
    /// </summary>
    public void Show()
    {
        base.Show();
        BrowClick();
        TileLayerBeh.Instance().IsAllowedTouch = false;
    }
    void OnContentClick(GameObject obj)
    {
        // The clicked object must carry FightDialogueItemBeh, whose id was set in InitialContext.
        string id = obj.GetComponent<FightDialogueItemBeh>().id;
        C2SFightChat msg = new C2SFightChat();
        msg.ConfigId = id;
        Net.Instance().SendChannelMessage(msg, C2SFightChat.GetProtocolType());
        // Touch is restored at the end of the current frame rather than at once, so the board
        // takes no touches for the rest of the frame in which the item was clicked.
        StartCoroutine(CloseUIInput());
        ResetDragglePanel();
        Close();
    }

    IEnumerator CloseUIInput()
    {
        yield return new WaitForEndOfFrame() ;
        TileLayerBeh.Instance().IsAllowedTouch = true;
    }

    /// <summary>
    /// Tab switch: shows one grid, lights its tab background, darkens the other, and resets scroll
    /// positions.
    /// </summary>
    public void BrowClick()
    {
        browGrid.gameObject.SetActive(true);
        charGrid.gameObject.SetActive(false);
        browBtnBg.spriteName = "Talking_Button_LabelLight";
        charBtnBg.spriteName = "Talking_Button_LabelDark";
        ResetDragglePanel();
    }

    public void CharClick()
    {
        browBtnBg.spriteName = "Talking_Button_LabelDark";
        charBtnBg.spriteName = "Talking_Button_LabelLight";
        browGrid.gameObject.SetActive(false);
        charGrid.gameObject.SetActive(true);
        ResetDragglePanel();
    }

    /// <summary>
    /// Instantiates the prefab at path and parents it to the matching grid; any path other than
    /// browPath goes under charGrid. The prefab must carry UIButtonMessage and
    /// FightDialogueItemBeh, otherwise GetComponent returns null and this setup throws.
    /// </summary>
    private void InitialContext(string path, string id, string context)
    {
        GameObject item = Instantiate(Resources.Load(path)) as GameObject;

        if (path == browPath)
        {
            UICommon.AddParent(browGrid.gameObject, item);
        }
        else
        {
            UICommon.AddParent(charGrid.gameObject, item);
        }

        item.GetComponent<UIButtonMessage>().target = gameObject;
        item.GetComponent<FightDialogueItemBeh>().id = id;
        item.GetComponent<FightDialogueItemBeh>().Show(context);
    }

    /// <summary>
    /// Flags both grids to lay out their children again on their next update.
    /// </summary>
    void GridReposition()
    {
        browGrid.repositionNow = true;
        charGrid.repositionNow = true;
    }

    /// <summary>
    /// This path closes and restores board touch, like a chat item click.
    /// </summary>
    public void CloseClick()
    {
        ResetDragglePanel();
        Close();
    }

    /// <summary>
    /// Returns both draggable panels to their reset scroll position, so a reopened or switched list
    /// does not keep the old scroll offset.
    /// </summary>
    private void ResetDragglePanel()
    {
        browPanel.ResetPosition();
        charPanel.ResetPosition();
    }
}
