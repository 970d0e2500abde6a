/*
 * Window derived from AbsUIWindow that only holds a UIEnterRoomScene reference.
 */
using UnityEngine;
using zillionaire.module.enterRoom;

public class WindowRoomModelScript : AbsUIWindow {

    public UIEnterRoomScene roomModel;
    
}
