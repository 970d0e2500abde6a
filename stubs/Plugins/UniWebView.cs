// Stand-in for UniWebView: a web view with no display; it says so in the log, and a load completes unsuccessfully on the next frame.
using UnityEngine;

public class UniWebView : MonoBehaviour
{
	public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
	public delegate void ReceivedMessageDelegate(UniWebView webView, UniWebViewMessage message);
	public delegate bool WebViewShouldCloseDelegate(UniWebView webView);

	const string NoDisplayMessage = "no web view display in this build";

	public event LoadCompleteDelegate OnLoadComplete;
	public event ReceivedMessageDelegate OnReceivedMessage;
	public event WebViewShouldCloseDelegate OnWebViewShouldClose;

	public string url;
	public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets(0, 0, 0, 0);

	bool loadPending;

	public void Load()
	{
		Debug.Log("UniWebView: " + NoDisplayMessage + "; not loading " + url);
		loadPending = true;
	}

	public void Show()
	{
		Debug.Log("UniWebView: " + NoDisplayMessage + "; nothing shown");
	}

	public void Hide()
	{
		Debug.Log("UniWebView: " + NoDisplayMessage + "; nothing to hide");
	}

	public void CleanCache()
	{
		Debug.Log("UniWebView: " + NoDisplayMessage + "; no cache to clean");
	}

	public void CleanCookie()
	{
		Debug.Log("UniWebView: " + NoDisplayMessage + "; no cookies to clean");
	}

	void Update()
	{
		if (!loadPending) return;
		loadPending = false;
		if (OnLoadComplete != null) OnLoadComplete(this, false, NoDisplayMessage);
	}
}

public struct UniWebViewEdgeInsets
{
	public int top;
	public int left;
	public int bottom;
	public int right;

	public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
	{
		top = aTop;
		left = aLeft;
		bottom = aBottom;
		right = aRight;
	}
}

public struct UniWebViewMessage
{
	public string rawMessage { get; private set; }
	public string path { get; private set; }
}

public static class UniWebViewHelper
{
	public static bool RunningOnRetinaIOS()
	{
		return false;
	}
}
