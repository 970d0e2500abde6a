/*
 * Team quick-match room screen that only resets each player slot on enable.
 */
using protocol;

public class QuickTeamRoomScene : UIRoomScene
{
    public override void OnRoomEnable()
    {
        foreach (QuickRoomItem item in playerBeh.lists)
        {
            item.Init();
        }
    }
}
