/*
 * A window that holds a reference to its quick team-room scene.
 */
using UnityEngine;

public class WindowQuickTeamRoom : AbsUIWindow 
{
    public QuickTeamRoomScene quickTeamRoom;
}
