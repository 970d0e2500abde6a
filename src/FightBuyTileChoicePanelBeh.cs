/*
 * Prompt asking whether to take over a tile. Show fills the price, discount and remaining money,
 * and builds the question from the tile's configured name through the scene's tile layer. The two
 * buttons report true or false through the delegate given to Show. Neither handler calls Close.
 */
using UnityEngine;

public class FightBuyTileChoicePanelBeh : AbsOperatePanelBeh
{

    /// <summary>
    /// 买地需要花费的金额
    /// </summary>
    public UILabel costLabel;
    /// <summary>
    /// 买地按钮上的金额
    /// </summary>
    public UILabel costBtnLabel;
    /// <summary>
    /// 剩余金额
    /// </summary>
    public UILabel surplusLabel;
    /// <summary>
    /// 送出的优惠钱
    /// </summary>
    public UILabel saveLabel;

    public UILabel tileNameLabel;

    public delegate void FightBuyTileChoiceDelegate(bool buy = false);
    private FightBuyTileChoiceDelegate buyTileChoiceDelegate;

    private string buyTileText = "要接管{0}吗？";
    private readonly string cityNameColor = "[EB6C56]";
    private readonly string cityLabelColor = "[51698C]";
    public void Show(int cost, int discountedPrice, int surplus, int tileIdx, FightBuyTileChoiceDelegate dele)
    {
        costLabel.text = FightModule.GetMoneyString(cost);
        // The button shows the price before discount while costLabel shows the price paid.
        // Example: cost 800 and discount 200 give 800 here, 1000 on the button and 200 as the
        // saving.
        costBtnLabel.text = FightModule.GetMoneyString(cost + discountedPrice);
        surplusLabel.text = FightModule.GetMoneyString(surplus);
        saveLabel.text = FightModule.GetMoneyString(discountedPrice);

        string tileName = GetUIFightScene().tileLayerBeh.GetTileBeh(tileIdx).fightingPointConfig.Name;

        // Colour tags around the name make it show in cityNameColor, then switch the rest of the
        // sentence back to cityLabelColor.
        tileNameLabel.text = string.Format(buyTileText, cityNameColor + tileName + cityLabelColor);

        base.Show();
        buyTileChoiceDelegate = dele;
    }

    public void OnOKButtonClick()
    {
        LogModule.LogAssert(buyTileChoiceDelegate != null, "No Delegate");
        buyTileChoiceDelegate(true);
    }

    public void OnCancelButtonClick()
    {
        LogModule.LogAssert(buyTileChoiceDelegate != null, "No Delegate");
        buyTileChoiceDelegate(false);
    }
}
