/*
 * Fills an owned-dice entry. The full setter writes the name, use text, icons and background,
 * while the use setter rewrites only the in-use state and keeps the name and dice icons.
 */
using UnityEngine;

public class DiceOwnItemScript : MonoBehaviour
{
    public UILabel nameLabel;

    public UILabel useLabel;

    public UISprite outSprite;

    public UISprite frontSprite;

    public UISprite backSprite;

    public UISprite bg;

    public void SetDiceOwnItem(string nameText, string useText, string outIcon,  string frontIcon, string backIcon, string bg, Color effectColor)
    {
        nameLabel.text = nameText;
        useLabel.text = useText;
        outSprite.spriteName = outIcon;
        frontSprite.spriteName = frontIcon;
        backSprite.spriteName = backIcon;
        // The name and use labels always share one effect colour, in both setters.
        nameLabel.effectColor = effectColor;
        useLabel.effectColor = effectColor;
        this.bg.spriteName = bg;
    }

    public void SetDiceOwnUse(string useText, string outIcon, string bg,  Color effectColor)
    {
        useLabel.text = useText;
        outSprite.spriteName = outIcon;
        useLabel.effectColor = effectColor;
        nameLabel.effectColor = effectColor;
        this.bg.spriteName = bg;
    }
}
