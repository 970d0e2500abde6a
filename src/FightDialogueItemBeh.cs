/*
 * One chat entry. Show writes the content as label text when a label is set, otherwise uses it as
 * a sprite name, and id names the entry.
 */
using UnityEngine;
using config;

public class FightDialogueItemBeh : MonoBehaviour
{

    public UILabel label;
    public UISprite icon ;
    public string id = string.Empty;
    public void Show(string content)
    {
        if (label != null)
        {
            label.text = content ;
        }
        else if(icon!=null)
        {
            icon.SetSpriteNameAndMakePixelPerfect(content) ;
        }
    }
}
