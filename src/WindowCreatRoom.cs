/*
 * A window that holds a reference to its room-creation scene.
 */
using UnityEngine;

public class WindowCreatRoom : AbsUIWindow 
{
    public CreatRoomScene creatRoom; 
}
