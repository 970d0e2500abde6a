/*
 * Window derived from AbsUIWindow that only holds a UIFightAIScript reference.
 */
using UnityEngine;
using zillionaire.module.main;
using zillionaire.module.enterRoom;

public class WindowAIScript : AbsUIWindow {

    public UIFightAIScript fightAIScript;
}
