/*
 * Room chat panel that sends typed text through RoomModule and appends incoming lines to a
 * scrolling label. The player can mute chat via RoomModule.receiveDialogue, which is reset to
 * receiving each time the panel is enabled. It also manages quick phrases: three built-in
 * translated phrases plus custom ones edited in a fixed set of ten editor items. Custom phrases
 * are loaded in Awake from a file under the persistent data path and shown ahead of the built-in
 * ones in the phrase grid. They are rewritten to that file whenever editing is finished.
 */
using System.Collections.Generic;
using System.IO;
using protocol;
using UnityEngine;

public class UIDialoguePanel : MonoBehaviour
{
    public UIPanel dialoguePanel = null;

    public UIInput chatInput = null;

    /// <summary>
    /// 显示聊天内容的标签
    /// </summary>
    public UILabel draggleLabel = null;

    /// <summary>
    /// 编辑有用句子panel
    /// </summary>
    public UIPanel editorCharPanel = null;
    public UIGrid usefulCharGrid = null;
    public UIGrid editorCharGrid = null;
    public UISprite refuseDialogueSprite = null;
    public UIButton refuseBtn = null;

    /// <summary>
    /// NGUI colour tags prefixed to each chat line: red marks the local player's own lines, white
    /// everyone else's.
    /// </summary>
    private const string colorRed = "[ff0000]";
    private const string colorWhite = "[ffffff]";

    private UnityEngine.Object usefulItem = null;
    private UnityEngine.Object editorUsefulItem = null;

    /// <summary>
    /// usefulCharList holds the built-in phrases and addUsefulCharList the custom ones;
    /// showUseCharList tracks the instantiated grid items so they can be destroyed when the grid is
    /// rebuilt.
    /// </summary>
    private List<string> usefulCharList = new List<string>();
    private List<string> addUsefulCharList = new List<string>();
    private List<EditorCharScript> editorCharScriptList = new List<EditorCharScript>();
    private List<GameObject> showUseCharList = new List<GameObject>();

    public void Awake()
    {
        usefulCharList.Add(config.Config.GetTranslateDescription("6010003"));
        usefulCharList.Add(config.Config.GetTranslateDescription("6010004"));
        usefulCharList.Add(config.Config.GetTranslateDescription("6010005"));

        usefulItem = Resources.Load("Prefabs/EnterRoom/UsefulChar");
        editorUsefulItem = Resources.Load("Prefabs/EnterRoom/DialogueEditorItem");
        // Reading must come first, because both list builders below render addUsefulCharList.
        ReadEditorChar();
        ShowUsefulList();
        ShowEditorCharList();
    }
    private void OnEnable()
    {
        RoomModule.Instance().receiveDialogue = true;
        refuseDialogueSprite.gameObject.SetActive(false);
        refuseBtn.isEnabled = true;
    }
    public void Update()
    {
        // Both grids are flagged for repositioning every frame, so items added or destroyed are
        // laid out without an explicit call.
        usefulCharGrid.repositionNow = true;
        editorCharGrid.repositionNow = true;
    }

    /// <summary>
    /// 显示这个窗口时，重置是否接受别的聊天
    /// 点击头像的按钮
    /// </summary>
    public void DialogueClick() {
        if (! RoomModule.Instance().receiveDialogue) {
            RoomModule.Instance().receiveDialogue = true;
            refuseDialogueSprite.gameObject.SetActive(false);
        }
        dialoguePanel.gameObject.SetActive(true);
        refuseBtn.isEnabled = true;
    }

    #region dialogue
    public void OnSendButtonClick()
    {
        // An empty label sends nothing and leaves the input as it is.
        if (string.IsNullOrEmpty(chatInput.label.text))
        {
            return;
        }
        //传送聊天信息
        RoomModule.Instance().Chat(chatInput.label.text);

        //社交内容清空
        chatInput.value = string.Empty;
    }
    public void CancelButtonClick()
    {
        dialoguePanel.gameObject.SetActive(false);
    }
    public void ClearButtonClick()
    {
        chatInput.value = string.Empty;
    }
    public void ShowChat(PlayerEnum playerIdx, string playerName, string content)
    {
        // While chat is muted, incoming lines are dropped rather than buffered, so they do not
        // appear after un-muting.
        if (RoomModule.Instance().receiveDialogue)
        {
            if (playerIdx.Equals(RoomModule.Instance().MyPlayerIndex))
            {
                draggleLabel.text += "\n" + colorRed + playerName + ": " + content;
            }
            else
            {
                draggleLabel.text += "\n" + colorWhite + playerName + ": " + content;
            }
        }
    }
    #endregion

    #region editorChar
    public void EditorCharClick()
    {
        editorCharPanel.gameObject.SetActive(true);
    }
    public void ShowUsefulList()
    {
        foreach (var str in addUsefulCharList)
        {
            GameObject go = Instantiate(usefulItem) as GameObject;
            go.GetComponent<UsefulCharScript>().Show(str);
            go.AddParent(usefulCharGrid.gameObject);
            showUseCharList.Add(go);
        }
        foreach (var str in usefulCharList)
        {
            GameObject go = Instantiate(usefulItem) as GameObject;
            go.GetComponent<UsefulCharScript>().Show(str);
            go.AddParent(usefulCharGrid.gameObject);
            showUseCharList.Add(go);
        }
        usefulCharGrid.repositionNow = true;
    }
    public void CloseEditorClick()
    {
        editorCharPanel.gameObject.SetActive(false);
    }
    public void ShowEditorCharList()
    {
        // Exactly ten editor items are created, and saved phrases fill them from index 0 in order;
        // unused items stay blank.
        for (int i = 0; i < 10; ++i)
        {
            GameObject go = Instantiate(editorUsefulItem) as GameObject;
            go.AddParent(editorCharGrid.gameObject);
            editorCharScriptList.Add(go.GetComponent<EditorCharScript>());
        }
        int index = 0;
        foreach (var str in addUsefulCharList)
        {
            editorCharScriptList[index].Show(str);
            index++;
        }
    }
    public void FinishEditorCharClick()
    {
        // The custom list is emptied before AddEditorChar runs on each editor item; the grid
        // rebuild and the saved file use whatever the list holds afterwards.
        addUsefulCharList.Clear();
        foreach (var characterr in editorCharScriptList)
        {
            characterr.AddEditorChar();
        }
        // All phrase items are destroyed and recreated, custom phrases first, so the grid matches
        // the edited list.
        foreach (var charScript in showUseCharList)
        {
            Destroy(charScript);
        }
        showUseCharList.Clear();
        foreach (var str in addUsefulCharList)
        {
            GameObject go = Instantiate(usefulItem) as GameObject;
            go.GetComponent<UsefulCharScript>().Show(str);
            go.AddParent(usefulCharGrid.gameObject);
            showUseCharList.Add(go);
        }
        foreach (var str in usefulCharList)
        {
            GameObject go = Instantiate(usefulItem) as GameObject;
            go.GetComponent<UsefulCharScript>().Show(str);
            go.AddParent(usefulCharGrid.gameObject);
            showUseCharList.Add(go);
        }
        editorCharPanel.gameObject.SetActive(false);
        usefulCharGrid.repositionNow = true;
        SaveEditorChar();
    }
    private void SaveEditorChar()
    {
        string dataPath = Application.persistentDataPath; // get data path.
        string file = Path.Combine(dataPath, "UsefulChar");
        // FileMode.Create truncates any existing file. The layout is an Int32 count followed by
        // that many strings, each length-prefixed by BinaryWriter; ReadEditorChar reads the same
        // layout back.
        FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write);
        BinaryWriter w = new BinaryWriter(fs);
        w.Write(addUsefulCharList.Count);
        foreach (var str in addUsefulCharList)
        {
            w.Write(str);
        }
        w.Close();
        fs.Close();
    }
    private void ReadEditorChar()
    {
        string dataPath = Application.persistentDataPath; // get data path.
        string file = Path.Combine(dataPath, "UsefulChar");
        if (File.Exists(file))
        {
            FileStream fs = new FileStream(file, FileMode.Open);
            BinaryReader r = new BinaryReader(fs);
            // A zero-length file counts as no saved phrases; otherwise the count is read and the
            // loop runs from 1 to num, reading exactly num strings, so num 2 reads two.
            if (r.BaseStream.Length > 0)
            {
                int num = r.ReadInt32();
                for (int i = 1; i < num + 1; ++i)
                {
                    addUsefulCharList.Add(r.ReadString());
                }
            }
            r.Close();
            fs.Close();
        }
    }
    #endregion

    #region 屏蔽聊天
    public void RefuseDialogueClick()
    {
        refuseDialogueSprite.gameObject.SetActive(true);
        RoomModule.Instance().receiveDialogue = false;
        // Muting shows the muted sprite and toggles the button's enabled state; OnEnable and
        // DialogueClick switch receiving back on and re-enable the button.
        refuseBtn.isEnabled = !refuseBtn.isEnabled;
    }
    public void ClearDialogueLabel()
    {
        draggleLabel.text = string.Empty;
    }

    #endregion

    /// <summary>
    /// Exposes the custom phrase list itself; the setter replaces the reference that
    /// ShowUsefulList, ShowEditorCharList and SaveEditorChar iterate.
    /// </summary>
    public List<string> AddUsefulCharList
    {
        get { return addUsefulCharList; }
        set { addUsefulCharList = value; }
    }
}
