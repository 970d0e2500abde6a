/*
 * Waits for the login window, then reads the loaded Config back: known keys return their values,
 * an unknown hero gives null, an unknown int key gives 0, and an untranslated id comes back as
 * itself.
 */
using config;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class ConfigTests
	{
		[Fact]
		public void PackagedConfigLoadsAtStartAndReadsBack()
		{
			using (GameSession game = new GameSession(new string[0]))
			{
				game.RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");
				Config conf = Config.Instance();

				Assert.Equal("Alice", conf.GetBaseHeroConfig("101001").Name);
				Assert.Equal(32, conf.GetFightMapConfig("302").PointList.Count);
				Assert.Equal(101003, conf.GetConfigIntValue("HeroAbilityA"));

				Assert.Null(conf.GetBaseHeroConfig("999999"));
				Assert.Equal(0, conf.GetConfigIntValue("NoSuchKey"));
				Assert.Equal("999999", Config.GetTranslateDescription("999999"));
			}
		}
	}
}
