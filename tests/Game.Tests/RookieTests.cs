using protocol;
using UnityEngine;
using Xunit;
using zillionaire.module.enterRoom;

namespace Game.Tests
{
	/// <summary>The rookie teaching of a new player (rookie.script: newbie switch on, no newbie step done).</summary>
	public class RookieTests
	{
		[Fact]
		public void TeachingRunsOnThePlayersClicksAndItsEndBringsTheReward()
		{
			using (GameSession game = new GameSession(GameSession.Script("rookie.script")))
			{
				EnterTeaching(game);
				// The teaching runs on the game's own time (its waits add up to minutes): frames as fast as they go.
				int frames = 0;
				while (!PlayStep(game))
				{
					Assert.True(++frames < 20000, "The teaching stopped; the screen:\n" + game.Screen);
					game.Frames(1);
				}
				game.WaitFor<C2SNewBeeFinish>();

				C2SNewBeeFinish finish = game.Received<C2SNewBeeFinish>();
				Assert.True(finish.NewBeeFinish && finish.NewBeeUIFinish);
				game.Do("click FinishTeachingOKButton");
				game.RunUntil(() => UIRookieFightSceneBeh.Instance() == null && Engine.Find("PrimaryLevelButton") != null, "the way back");
				// S2CNewBeeFinish's balances: 12,000 gold (10,000 before) and 150 diamonds.
				Assert.Contains("goldLabel  \"12,000\"", game.Screen);
				Assert.Contains("diamondLabel  \"150\"", game.Screen);
			}
		}

		[Fact]
		public void LeavingTheTeachingEarlySkipsItAndGoesBack()
		{
			using (GameSession game = new GameSession(GameSession.Script("rookie.script")))
			{
				EnterTeaching(game);
				game.Do("click ExitButton");
				game.Do("click ExitTeachingOKButton");

				game.WaitFor<C2SNewBeeFinish>();
				C2SNewBeeFinish skip = game.Received<C2SNewBeeFinish>();
				Assert.True(skip.NewBeeFinish && skip.NewBeeUIFinish && !skip.NewBeeFightFinish);
				game.RunUntil(() => UIRookieFightSceneBeh.Instance() == null && Engine.Find("PrimaryLevelButton") != null, "the way back");
				Assert.True(DataModule.Instance().MySelfDAO.NewBieFinished);
			}
		}

		// The fight button, then the rookie fight of the fight level window; the teaching begins with its words.
		static void EnterTeaching(GameSession game)
		{
			game.Login();
			game.Do("click FightButton");
			game.RunUntil(() => Engine.Find("PrimaryLevelButton") != null, "the fight level window");
			game.Do("click RookieFightButton");
			game.Do("click RookieFightOKButton");
			game.RunUntil(() => Engine.Find("DialogContinueButton") != null, "the teaching's first words");
		}

		// One thing the player does, as the screen asks: read on, roll (holding the force bar until it is in
		// the lit slot), build or buy, at a player's pace. True once the teaching's end shows.
		static bool PlayStep(GameSession game)
		{
			if (Engine.Find("FinishTeachingOKButton") != null) return true;
			UIRookieFightSceneBeh scene = UIRookieFightSceneBeh.Instance();
			if (scene.dialogPanel.gameObject.activeInHierarchy && scene.dialogPanel.dialogTweenAlpha.alpha > 0f)
			{
				if (Engine.Find("DialogContinueButton") != null) Click(game, "DialogContinueButton");
				return false;
			}
			GameObject roll = Engine.Find("RollButton") ?? Engine.Find("RollWithTipsButton");
			if (roll != null && roll.GetComponent<Collider>().enabled)
			{
				game.Do("press " + roll.name);
				UISlider bar = roll.name == "RollButton" ? scene.rollDicePanel.forceSlider : scene.rollDiceWithTipsPanel.forceSlider;
				for (int slot = 0; slot < 4; slot++)
				{
					if (Engine.Find("ForceLevel" + slot) == null) continue;
					game.RunUntil(() => bar.value > slot * 0.25f + 0.02f && bar.value < slot * 0.25f + 0.23f, "the force bar in slot " + slot);
				}
				game.Do("release " + roll.name);
				return false;
			}
			foreach (string button in new[] { "BuildButton", "BuildLandmarkButton", "BuildScenicButton", "BuyTileOKButton" })
			{
				if (Engine.Find(button) != null) Click(game, button);
			}
			return false;
		}

		static void Click(GameSession game, string name)
		{
			game.Do("click " + name);
			game.Frames(20);
		}
	}
}
