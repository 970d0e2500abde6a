/*
 * Handles a new player joining the room. NewPlayerEnterRoom adds the player to the shared player
 * dictionary, then the room screen, if it is loaded, shows the new arrival.
 */
using System.Collections.Generic;
using protocol;
using zillionaire.module.enterRoom.scene;

public class RoomNewPlayerEnterHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;

        S2CNewPlayerEnterRoom enterPlayer = recMes.Base as S2CNewPlayerEnterRoom;
        NewPlayerEnterRoom(enterPlayer.NewPlayer);
        if (WindowManagerBeh.Instance() != null)
        {
            UIRoomScene room = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (room != null && room.HasLoadDone)
            {
                room.NewPlayerEnteredRoom(enterPlayer.NewPlayer);
            }
        }
    }

    private void NewPlayerEnterRoom(PlayerIntroDTO newPlayer)
    {
        Dictionary<PlayerEnum, PlayerIntroDTO> dic = RoomModule.Instance().CurPlayerIntroDTODict;
        LogModule.LogAssert(dic != null && dic.Count > 0,
            "Error Current Player In Room: " + dic);
        LogModule.LogAssert(!dic.ContainsKey(newPlayer.PlayerIndex),
            "Already contains: " + newPlayer.PlayerIndex);
        // A full room holds the host plus GetGuestCountByRoomType guests. For example, with three
        // guests a room at a count of four is full, so a further entry trips this check.
        LogModule.LogAssert(RoomModule.Instance().CurPlayerIntroDTODict.Count !=
            RoomModule.Instance().GetGuestCountByRoomType() + 1,
            "The room has full, but new player enter" + RoomModule.Instance().RoomType);
        // Dictionary.Add throws if this index is already present.
        dic.Add(newPlayer.PlayerIndex, newPlayer);
    }
}
