/*
 * Tutorial panel offering to take over a tile. Show fills in the cost, the remaining cash, the
 * saving and the tile name and keeps the delegate; the OK button calls that delegate and hides the
 * panel.
 */
using System;

using UnityEngine;

public class RookieBuyTilePanelBeh : MonoBehaviour
{
	public UILabel costLabel;
	public UILabel costBtnLabel;

	public UILabel surplusLabel;
	public UILabel saveLabel;
	public UILabel tileNameLabel;
	private RookieBuyTileChoiceDelegate buyTileChoiceDelegate;

	private string buyTileText = "要接管{0}吗？";
	private readonly string cityNameColor = "[EB6C56]";
	private readonly string cityLabelColor = "[51698C]";

	public delegate void RookieBuyTileChoiceDelegate();

	public void Show(int cost, int discountedPrice, int surplus, int tileIdx, RookieBuyTileChoiceDelegate dele)
	{
		costLabel.text = FightModule.GetMoneyString(cost);
		costBtnLabel.text = FightModule.GetMoneyString(cost);
		surplusLabel.text = FightModule.GetMoneyString(surplus);
		// The saving shown is cost plus discountedPrice: a cost of 1000 and a discountedPrice of
		// 200 show 1200.
		saveLabel.text = FightModule.GetMoneyString(cost + discountedPrice);
		string name = TileLayerBeh.Instance().GetTileBeh(tileIdx).fightingPointConfig.Name;
		// The tile name is wrapped in NGUI color tags, so the name takes the first color and the
		// text after it takes the second.
		tileNameLabel.text = string.Format(buyTileText, cityNameColor + name + cityLabelColor);
		this.buyTileChoiceDelegate = dele;

		gameObject.SetActive(true);
	}

	public void OnOKButtonClick()
	{
		LogModule.LogAssert(buyTileChoiceDelegate != null, "No Delegate");
		buyTileChoiceDelegate();
		gameObject.SetActive(false);
	}
}
