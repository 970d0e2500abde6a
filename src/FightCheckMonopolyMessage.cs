/// <summary>
/// Message naming a team and a tile index, both set only in the constructor and exposed through
/// read-only properties.
/// </summary>
public class FightCheckMonopolyMessage : AbsMessage
{
	private protocol.TeamEnum targetTeamIndex = protocol.TeamEnum.None;
	private int targetTileIndex = -1;

	public FightCheckMonopolyMessage(protocol.TeamEnum teamIndex, int tileIndex)
	{
		targetTeamIndex = teamIndex;
		targetTileIndex = tileIndex;
	}

	public protocol.TeamEnum TargetTeamIndex
	{
		get
		{
			return targetTeamIndex;
		}
	}

	public int TargetTileIndex
	{
		get
		{
			return targetTileIndex;
		}
	}
}
