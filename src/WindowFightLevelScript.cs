/*
 * Window derived from AbsUIWindow that only holds a UIFightLevelSelectScene reference.
 */
using UnityEngine;
using zillionaire.module.main;
using zillionaire.module.enterRoom;

public class WindowFightLevelScript : AbsUIWindow {

    public UIFightLevelSelectScene fightLevel;
}
