/*
 * A UI window type whose only member is one UIItemScript reference, item.
 */
using UnityEngine;
using zillionaire.module.item;

public class WindowItemScript : AbsUIWindow {
    public UIItemScript item;
}
