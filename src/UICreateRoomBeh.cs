/*
 * Button handlers that ask RoomModule to create a room. They differ only in room type, Two for the
 * single button and Team for the team button, and pass the same "3" and "301" arguments.
 */
using UnityEngine;
using protocol;

public class UICreateRoomBeh : MonoBehaviour
{
    public void OnSingleButtonClick(){
        RoomModule.Instance().CreateRoom("3", RoomType.Two, "301");
    }

    public void OnTeamButtonClick(){
        RoomModule.Instance().CreateRoom("3", RoomType.Team, "301");
    }
}
