/*
 * Runs a hero's timed turn. Entering starts a countdown from the given duration, or from
 * AutoOperateDuration for auto heroes, and shows a loading bubble on other players' heroes when a
 * message is given. Each update lowers the countdown and reports the remaining fraction; once it
 * reaches zero, the fight handler is marked done, the operate panel closes and the hero is
 * selected.
 */
using UnityEngine;


public class HeroOperateData
{
	public string message;
	public float duration;

	public HeroOperateData(string msg, float duration)
	{
		message = msg;
		this.duration = duration;
	}
	
	public HeroOperateData(float duration)
	{
		message = null;
		this.duration = duration;
	}
}

public class HeroOperateStateBeh : AbsHeroStateBeh
{
	private float curOperateAllDuration;
	private float curOperateDuration;

	public const float SimpleOperateDuration = 15f;
    public const float ComplexOperateDuration = 20f;
    public const float AutoOperateDuration = 2f;

	public void AutoPlay()
	{
		// Zeroing the remaining time makes the next OnUpdate end the turn at once.
		curOperateDuration = 0f;
	}

	public override void OnEnter (object arg)
	{
		heroBeh.tileLayerBeh.ShowSelectedTip(heroBeh);

		HeroOperateData opData = (HeroOperateData)arg;

		if (heroBeh.IsAuto)
		{
			curOperateAllDuration = curOperateDuration = AutoOperateDuration;
		}
		else
		{
			curOperateAllDuration = curOperateDuration = opData.duration;
		}

		if (heroBeh != FightModule.Instance().GetMySelfHeroBeh() && !string.IsNullOrEmpty(opData.message)) {
			heroBeh.bubblePanel.ShowDialogLoading(opData.message);
		}
    }

	public override void OnUpdate ()
	{
		curOperateDuration -= Time.deltaTime;

		// For example, 5 s left out of 20 reports 0.25.
		heroBeh.playerInfoPanelBeh.UpdateDuration(curOperateDuration / curOperateAllDuration);

        if (curOperateDuration <= 0)
        {
			FightModule.Instance().CurFightMsgHandler.HandleDone();

			UIFightSceneBeh uiFightScene = UIFightSceneBeh.Instance();
            uiFightScene.CloseCurOperatePanel();

			heroBeh.Select();
        }
	}

	public override void OnExit (object arg)
	{
		curOperateAllDuration = curOperateDuration = 0f;
		heroBeh.playerInfoPanelBeh.UpdateDuration(0f);
		heroBeh.bubblePanel.CloseDialogLoading();
    }
}
