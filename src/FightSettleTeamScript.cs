/*
 * Fills one team's settlement header: the team type picks the background sprite, the team name
 * label (Chinese for blue team or red team) and its outline colour, and the win flag picks the
 * victory or defeat word sprite.
 */
using UnityEngine;

public class FightSettleTeamScript : MonoBehaviour {
    public UISprite teamBg;
    public UILabel teamLabel;
    public UISprite teamSettle;

    public void Show(FightTeamType teamType, bool isWin)
    {
        switch (teamType)
        {
            case FightTeamType.Blue:
                teamBg.spriteName = "BattleSettlement01_Floor_BlueTeam";
                teamLabel.text = "蓝队";
                teamLabel.effectColor = new Color32(73, 94, 129, 255);
                break;
            case FightTeamType.Red:
                teamBg.spriteName = "BattleSettlement01_Floor_RedTeam";
                teamLabel.text = "红队";
                teamLabel.effectColor = new Color32(136, 55, 65, 255);
                break;
            // Other team types leave background and label as they were; the result sprite below is
            // still set.
            default:
                break;
        }

        if(isWin)
        {
            teamSettle.spriteName = "BattleSettlement01_Word_ShengliTeam";
        }
        else
        {
            teamSettle.spriteName = "BattleSettlement01_Word_ShiBaiTeam";
        }
    }
}
