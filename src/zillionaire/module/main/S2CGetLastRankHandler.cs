/*
 * Accepts a message through IMessageHandler and leaves all data and windows unchanged.
 */
using UnityEngine;
using protocol;
using zillionaire.module.player;
using zillionaire.module.main;

namespace zillionaire.module.main
{
	public class S2CGetLastRankHandler : IMessageHandler
	{
		public S2CGetLastRankHandler ()
		{
		}
	
		public void HandleMessage (AbsMessage Message)
		{
		}
	}
}
