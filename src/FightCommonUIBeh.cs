/*
 * Holds a scene reference to the shared fight tips display.
 */
using UnityEngine;
public class FightCommonUIBeh : MonoBehaviour
{
    public FightTipsScript tipsCenter;
}
