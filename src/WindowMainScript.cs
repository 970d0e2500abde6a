/*
 * Main window's AbsUIWindow, exposing the inspector-assigned UIMainScript reference.
 */
using UnityEngine;
using zillionaire.module.main;


/// <summary>
/// 窗口main弹窗
/// </summary>

public class WindowMainScript : AbsUIWindow  {
		public UIMainScript main;
}
