/*
 * Holds only string settings with default values, editable in the inspector, for a script name,
 * class name, init method, tag, access modifiers, base class and namespace; it has no behaviour of
 * its own.
 */
using UnityEngine;
using PathologicalGames;

/// <summary>
/// 代码关联
/// </summary>
public class FindScript : MonoBehaviour
{

    //类名
    public string scriptName = "TestScript";

    public string className = "TestScript";

    public string initFuncName = "InitAllUI";

    public string tagName = "Find";

    public string initFuncLevel = "protected override";

    public string classAbstract = "AbsUIScene";

    public string spaceName =  "Test";
}
