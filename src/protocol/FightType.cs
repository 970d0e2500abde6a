/*
 * Two fight modes: Team as 0 and Single as 1.
 */
using System;
namespace protocol
{
	public enum FightType
	{
		Team,
		Single
	}
}
