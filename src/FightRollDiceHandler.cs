/*
 * Plays a dice roll for the player in the message and shows the dice points. It marks the
 * destination tile, then moves the hero by the server's distance when the roll animation ends.
 * distance and curSelectedHero carry the message data to the roll-done callback, and HandleDone
 * resets both.
 */
using UnityEngine;
using protocol;

public class FightRollDiceHandler : AbsFightMessageHandler
{
	private HeroBeh curSelectedHero;
	
	private bool newPlayerWarn = true;
	
	private int distance;
	
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CRollDice msg = (S2CRollDice)revMessage.Base;
		
		this.distance = msg.Distance;
		
		curSelectedHero = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);
		curSelectedHero.RollDice(msg.Point1, msg.Point2, this.OnRollDiceDone);
		
		if(msg.UseOddEven)
		{
			// Using odd/even control costs one of the hero's remaining uses.
			curSelectedHero.OddEvenTimes --;
		}
		
		GetUIFightSceneBeh().rollEffectPanelBeh.Show(msg.Point1, msg.Point2);

		// Wraps on the 32-tile loop. Example: tile 30 plus distance 5 gives tile 3.
		int destinationTileIndex = (curSelectedHero.CurTileIndex + msg.Distance) % 32;
		
		// 前进数是0时不出现框
		if(msg.Distance > 0)
		{
			GetTileLayerBeh().ShowDestinationTip(curSelectedHero.name, destinationTileIndex);
		}
	}
	
	private void OnRollDiceDone()
	{
		// With a zero distance the handler finishes after the roll animation, and the hero does
		// not move.
		if(this.distance == 0)
		{
			this.HandleDone();
		}
		else
		{
	        curSelectedHero.Move(this.distance, 1, this.HandleDone);			
		}
	}
	
	public override void HandleDone ()
	{
		base.HandleDone ();
		// The fields are reset after the base call, so the next roll message starts from clean
		// state.
		this.curSelectedHero = null;
		this.distance = 0;
	}
}
