/*
 * Toggles the dialogue panel: a click closes it through CloseClick while it is active in the
 * hierarchy, and otherwise opens it with Show.
 */
using UnityEngine;
using zillionaire.uicommon;
public class FightDialogueClick : MonoBehaviour
{
    public FightDialoguePanelBeh dialoguePanelBeh;
    public void DialogueClick()
    {
        if (dialoguePanelBeh.gameObject.activeInHierarchy)
        {
            dialoguePanelBeh.CloseClick();
        }
        else
        {
            dialoguePanelBeh.Show();
        }
    }
}
