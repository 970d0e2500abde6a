/*
 * A window that holds a reference to its quick-room scene.
 */
using UnityEngine;

public class WindowQuickRoom : AbsUIWindow 
{
    public QuickRoomScene quickRoom; 
}
