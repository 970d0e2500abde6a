/*
 * Five ways into a room, TeamRoom as 0 through AI as 4.
 */
namespace zillionaire.module.enterRoom
{
    public enum EnterRoomType
    {
        TeamRoom,
        TeamRoomVS,
        OpenRoom,
        OpenRoomVS,
        AI,
    }
}
