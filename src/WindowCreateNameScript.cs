/*
 * A window type that holds a reference to the create-name UI script.
 */
using UnityEngine;
using zillionaire.module.createname;

public class WindowCreateNameScript : AbsUIWindow
{
    public UICreateNameScript createName;
}
