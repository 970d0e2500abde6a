/*
 * Groups references to one player's fight UI parts. playerUIPos starts as None.
 */
#region

using UnityEngine;

#endregion

public class FightPlayerUIBeh : MonoBehaviour
{
    public FightPlayerInfoPanelBeh playerInfoPanel;
    public PlayerCashBeh playerCash;
    public HeadBubblePanelBeh bubblePanel;
    public FightUseItemPanelBeh useItemPanel;
    public FightAdditionPanelBeh additionPanel;
    public Transform diceTrans;
    public FightUseCardBeh useCardPanel;
    public protocol.PlayerEnum playerUIPos = protocol.PlayerEnum.None;
}
