/*
 * Maps each Window value to its AbsUIWindow and keeps a static back stack, plus the static
 * curWindow, to switch screens. PushWindow hides the current screen, shows the target and pushes
 * it unless it is already on top; PopWindow hides the top and shows the one beneath. Pop2Windows,
 * Pop2Stack and PushInStack rewrite the stack and curWindow, PopInStack only the stack, and none
 * of them activates anything; BackToMainScene later reshows curWindow. The stack and curWindow
 * outlive this component, while each instance's Awake rebuilds windowDict.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using zillionaire.module.main;

/// <summary>
/// 点击事件，PushWindow，PopWindow，Pop2Windows执行后，curWindow存储szWindow这个UIWindow
/// BackToMainScene方法显示curWindow
/// </summary>
public class WindowManagerBeh : MonoBehaviour
{

        /// <summary>
        /// All fifteen objects must be assigned and carry an AbsUIWindow, because Awake reads each
        /// one into windowDict.
        /// </summary>
        public GameObject AI;
        public GameObject CreateName;
        public GameObject CreateRoom;
        public GameObject CreateTeamRoom;
        public GameObject Dice;
        public GameObject FightLevel;
        public GameObject Friend;
        public GameObject Hero;
        public GameObject Item;
        public GameObject Login;
        public GameObject Main;
        public GameObject QuickRoom;
        public GameObject QuickTeamRoom;
        public GameObject RoomModel;
        public GameObject Shop;

        //单例对象
        private static WindowManagerBeh inst = null;
        //window对象字典
        public Dictionary<Window, AbsUIWindow> windowDict = new Dictionary<Window, AbsUIWindow>();  
        //用于返回UI界面的堆栈
        public static Stack<Window> windowStack = new Stack<Window>();
        //当前激活的UI
        public static Window curWindow = Window.NULL;

        public static Window defaultWindow = Window.LOGIN;

        public static WindowManagerBeh Instance()
        {
                return inst;
        }
        private void Awake()
        {
                // Add throws on a repeated key, so each Window value is registered once per
                // instance; the dictionary gets no Window.NULL entry.
                inst = this;

                windowDict.Add(Window.AI, AI.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.CREATENAME, CreateName.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.CreatRoom, CreateRoom.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.CreatTeamRoom, CreateTeamRoom.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.DICE, Dice.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.FightLevel, FightLevel.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.FRIEND, Friend.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.HERO, Hero.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.ITEM, Item.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.LOGIN, Login.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.MAIN, Main.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.QuickRoom, QuickRoom.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.QuickTeamRoom, QuickTeamRoom.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.RoomModel, RoomModel.GetComponent<AbsUIWindow>());
                windowDict.Add(Window.SHOP, Shop.GetComponent<AbsUIWindow>());
        }

        private void OnDestroy()
        {
                inst = null;
        }

        /// <summary>
        /// 获取不同Window类型下对应下的componert
        /// </summary>
        public T GetCurrentUIWindow<T>() where T : AbsUIWindow
        {
                // Indexing throws KeyNotFoundException when curWindow is NULL or unregistered; a
                // registered window of another type yields null instead.
                if (windowDict[curWindow] is T)
                {
                        return (T)windowDict[curWindow];
                }
                return null;
        }
	
        /// <summary>
        /// UI界面跳转，push
        /// </summary>
        public AbsUIWindow PushWindow(Window window)
        {
                // The previous screen is hidden before the target is checked, so an unregistered
                // target leaves nothing shown and returns null with curWindow unchanged.
                if (curWindow != Window.NULL)
                {
                        if (windowDict.ContainsKey(curWindow))
                        {
                                windowDict[curWindow].gameObject.SetActive(false);
                        }
                }

                if (windowDict.ContainsKey(window))
                {
                        windowDict[window].gameObject.SetActive(true);
                        // if it is empty just push
                        if (windowStack.Count == 0)
                        {
                                windowStack.Push(window);
                        }
                        //else if the top window is not the same as the window ,else it should be the same so we can ignore it
                        else if (window != windowStack.Peek())
                        {
                                // Example: stack [MAIN] with HERO pushed gives [MAIN, HERO];
                                // pushing HERO again shows it but leaves the stack as is.
                                windowStack.Push(window);
                        }
                        curWindow = window;
                        return windowDict[window];
                }
                return null;
        }

        /// <summary>
        /// UI返回跳转pop
        /// </summary>
        public void PopWindow()
        {
                // Works from the stack top, not from curWindow, and needs at least two entries:
                // with one, the second Peek after popping throws InvalidOperationException, and
                // with none the first Peek throws.
                Window currentWindow = windowStack.Peek();
                if (windowDict.ContainsKey(currentWindow))
                {
                        windowDict[currentWindow].gameObject.SetActive(false);
                }
                windowStack.Pop();

                currentWindow = windowStack.Peek();
                if (windowDict.ContainsKey(currentWindow))
                {
                        windowDict[currentWindow].gameObject.SetActive(true);
                        // curWindow changes only when the new top is registered; otherwise the old
                        // top is popped and nothing is shown.
                        curWindow = currentWindow;
                }
        }

        /// <summary>
        /// ui界面跳转2个以上时的pop
        /// </summary>
        public void Pop2Windows(Window window)
        {
                //if contain window aready,just pop the window
                if (windowStack.Contains(window))
                {
                        //pop out until the window top
                        while (windowStack.Peek() != window)
                        {
                                // Example: [MAIN, HERO, SHOP] with HERO drops SHOP and leaves
                                // [MAIN, HERO]; no GameObject is shown or hidden here.
                                windowStack.Pop();
                        }
                }
                //else push it without pop out
                else
                {
                        // A window not in the stack replaces the top: [MAIN, HERO] with SHOP
                        // becomes [MAIN, SHOP]; on an empty stack Pop throws.
                        windowStack.Pop();
                        windowStack.Push(window);
                }
                curWindow = window;
        }

        /// <summary>
        /// Static twin of Pop2Windows with the same stack logic, callable without an instance.
        /// </summary>
        public static void Pop2Stack(Window window)
        {
                //if contain window aready,just pop the window
                if (windowStack.Contains(window))
                {
                        //pop out until the window top
                        while (windowStack.Peek() != window)
                        {
                                windowStack.Pop();
                        }
                }
                //else push it without pop out
                else
                {
                        windowStack.Pop();
                        windowStack.Push(window);
                }
                curWindow = window;
        }

        /// <summary>
        /// 窗口入栈
        /// </summary>
        /// <param name="window">窗口名</param>
        public void PushInStack(Window window)
        {
                // Pushes even when the top already equals the window, and shows nothing.
                curWindow = window;
                windowStack.Push(window);
        }

        /// <summary>
        /// 窗口出栈
        /// </summary>
        /// <param name="popWindow">窗口名</param>
        public void PopInStack(Window popWindow)
        {
                Stack<Window> tmpWindowStack = new Stack<Window>();

                // Stack enumerates from top to bottom, so LINQ Reverse walks from bottom to top,
                // and pushing in that order rebuilds the original order. Every occurrence is
                // removed: [MAIN, HERO, SHOP, HERO] without HERO becomes [MAIN, SHOP]. curWindow
                // is untouched.
                foreach (Window window in windowStack.Reverse())
                {
                        if(window==popWindow)
                        {
                                continue;
                        }

                        tmpWindowStack.Push(window);
                }
                windowStack = tmpWindowStack;
        }

        /// <summary>
        /// 获得窗口
        /// </summary>
        /// <param name="uiWindow">窗口类型名</param>
        public AbsUIWindow GetWindow(Window uiWindow)
        {
                if (windowDict.ContainsKey(uiWindow))
                {
                        return windowDict[uiWindow];
                }
                return null;
        }
	
        /// <summary>
        /// 显示当前活跃的窗口，如果有正常的窗口curWindow保存了上一次显示的Window
        /// windowStack就是一个用于处理返回按钮的堆栈
        /// </summary>
        public AbsUIWindow BackToMainScene()
        {
                // Starts the main background music only while MainModule's flag is false, then
                // sets the flag so later calls skip this.
                if (!MainModule.Instance().PlayMainAudio)
                {
                        GameBeh.Instance().PlayMainBackgroundMusic(config.Config.Instance().GetConfigStringValue("BGMMainPage"), true);
                        MainModule.Instance().PlayMainAudio = true;
                }

                // Only this screen is activated and other windows keep their state; with curWindow
                // NULL, defaultWindow (LOGIN unless reassigned) is shown and becomes current.
                if (curWindow != Window.NULL)
                {
                        windowDict[curWindow].gameObject.SetActive(true);
                }
                else
                {
                        windowDict[defaultWindow].gameObject.SetActive(true);
                        curWindow = defaultWindow;
                }
                // Same push rule as PushWindow: curWindow is pushed unless it is already on top.
                if (windowStack.Count == 0)
                {              
                        windowStack.Push(curWindow);
                }
                else if (curWindow != windowStack.Peek())
                {
                        windowStack.Push(curWindow);
                }
                return windowDict[curWindow];
        }

        /// <summary>
        /// 获取上上个窗口名称
        /// </summary>
        public Window GetLastWindow()
        {
                Window window = Window.MAIN;

                // Needs at least three entries. The top is popped briefly to peek at the one
                // beneath and then pushed back, so the stack ends unchanged. Example: [LOGIN,
                // MAIN, HERO] gives MAIN, and with only [MAIN, HERO] the default MAIN is returned.
                if (windowStack.Count > 2)
                {
                        Window currentWindow = windowStack.Pop();
                        window = windowStack.Peek();
                        windowStack.Push(currentWindow);
                }

                return window;
        }

        /// <summary>
        /// 关闭所有窗口
        /// </summary>
        public void CloseAllWindow()
        {
                // Hides every registered window but leaves windowStack and curWindow as they were,
                // so BackToMainScene can reshow curWindow.
                foreach (var win in windowDict.Keys)
                {
                        if (windowDict[win].gameObject != null)
                                windowDict[win].gameObject.SetActive(false);
                }
        }
}
