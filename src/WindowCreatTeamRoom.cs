/*
 * A window that holds a reference to its team-room creation scene.
 */
using UnityEngine;

public class WindowCreatTeamRoom : AbsUIWindow 
{
    public CreatTeamRoomScene creatTeamRoom;
}
