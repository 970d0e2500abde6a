/// <summary>
/// The windows WindowManagerBeh shows; NULL means no window.
/// </summary>
public enum Window
{
    NULL,
    LOGIN,
    CREATENAME,
    MAIN,
    DICE,
    HERO,
    ITEM,
    SHOP,
    FRIEND,
    FightLevel,
    RoomModel,
    AI,
    QuickRoom,
    QuickTeamRoom,
    CreatRoom,
    CreatTeamRoom,
}
