/*
 * Draws one asset entry that shows a formatted money amount. Select and UnSelect swap the
 * background sprite by name and toggle the highlight and title sprites together.
 */
using UnityEngine;

public class FightTileAssetBeh : MonoBehaviour
{
    public static readonly string BGUnselectedSpriteName = "Battle0206_Floor_UnSelected";

    public static readonly string BGSelectedSpriteName = "Battle0206_Floor_Selected";

    public tk2dSprite bgSprite;

    public tk2dSprite selectedSprite;

    public tk2dSprite titleSprite;

    public tk2dTextMesh assetLabel;

    public tk2dSprite moneySprite;

    public void Show(int asset)
    {
        // Show always resets the entry to the unselected look before it writes the amount.
        gameObject.SetActive(true);
        UnSelect();
        assetLabel.text = FightModule.GetMoneyString(asset);
    }

    public void Select()
    {
        // The sprite id is looked up by name in the background sprite's own collection, so both
        // background names must exist in that collection.
        bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName(BGSelectedSpriteName));
        selectedSprite.gameObject.SetActive(true);
        titleSprite.gameObject.SetActive(true);
    }

    public void UnSelect()
    {
        bgSprite.SetSprite(bgSprite.Collection.GetSpriteIdByName(BGUnselectedSpriteName));
        selectedSprite.gameObject.SetActive(false);
        titleSprite.gameObject.SetActive(false);
    }
}
