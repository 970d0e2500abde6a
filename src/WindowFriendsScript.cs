/*
 * Window type whose public friends field links it to a UIFriendsScript.
 */
using UnityEngine;
using zillionaire.module.friends;

public class WindowFriendsScript : AbsUIWindow
{
		public UIFriendsScript friends;
}
