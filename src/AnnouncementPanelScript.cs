/*
 * Shows a web-page announcement in a native UniWebView whose area is framed by four anchor
 * transforms, and lets the player skip it for a while after closing. ShowAnnouncement first checks
 * the day and hour that Close saved in PlayerPrefs. If the page is due, it adds a web view
 * component when Start found none, clears cache and cookies, sets the insets and starts the load.
 * OnLoadComplete shows the view only when the load succeeds. The close button, a "close" message
 * from the page and the view's own close request all end the session.
 */
using UnityEngine;
using System;

public class AnnouncementPanelScript : MonoBehaviour
{
    public UIButton btn_close;
    public Camera camera;

    public Transform anchorTop;
    public Transform anchorBottom;
    public Transform anchorLeft;
    public Transform anchorRight;
    public UIToggle toggle;

    private UniWebView _webView;
    /// <summary>
    /// Last load failure text from OnLoadComplete; ShowAnnouncement sets it back to null after each
    /// new load starts.
    /// </summary>
    private string _errorMessage;

    private void Start()
    {
        if (_webView == null)
        {
            _webView = GetComponent<UniWebView>();
            if (_webView != null)
            {
                _webView.OnReceivedMessage += OnReceivedMessage;
                _webView.OnLoadComplete += OnLoadComplete;
                _webView.OnWebViewShouldClose += OnWebViewShouldClose;
            }
        }
        EventDelegate.Add(btn_close.onClick, Close);
    }

    public void ShowAnnouncement(string url)
    {
        bool show = true;
        int day = PlayerPrefs.GetInt("AnnounDay");
        int hour = PlayerPrefs.GetInt("AnnounHour");
        // Only the day of the month is compared, not the month. Example: Close stored day 14 and
        // hour 20. A call later on the 14th is skipped, a call on the 15th before 20:00 is
        // skipped, and a call on the 15th at 20:00 or later shows the page. A stored 0, from an
        // unchecked toggle or a missing key, matches no Day value (1 to 31), so the page shows.
        if (DateTime.Now.Day == day)
        {
            show = false;
        }
        else if (DateTime.Now.AddDays(-1).Day == day)
        {
            if (DateTime.Now.Hour < hour)
            {
                show = false;
            }
        }

        if (show)
        {
            gameObject.SetActive(true);
            // Start only looks up an existing component; when there was none, or Close destroyed
            // it, a fresh one is added here with the same three handlers.
            if (_webView == null)
            {
                Debug.Log("_webView == null");
                _webView = gameObject.AddComponent<UniWebView>();
                _webView.OnReceivedMessage += OnReceivedMessage;
                _webView.OnLoadComplete += OnLoadComplete;
                _webView.OnWebViewShouldClose += OnWebViewShouldClose;
            }
            _webView.CleanCache();
            _webView.CleanCookie();

            // Insets are set here before loading and set again in OnLoadComplete just before Show.
            SetAnchorScreenPos();
            _webView.url = url;
            _webView.Load();
            Debug.Log("loading");
            _errorMessage = null;
        }
    }

    public void Close()
    {
        if (_webView != null)
        {
            _webView.Hide();
            _webView.OnReceivedMessage -= OnReceivedMessage;
            _webView.OnLoadComplete -= OnLoadComplete;
            _webView.OnWebViewShouldClose -= OnWebViewShouldClose;
            // After Destroy, _webView is null, so the next ShowAnnouncement adds a new component
            // instead of reusing this one.
            Destroy(_webView);
            _webView = null;
        }

        // Toggle on stores the current day and hour, which suppresses the page until the same hour
        // of the next day. Toggle off stores 0 so the next call shows it.
        if (toggle.value)
        {
            PlayerPrefs.SetInt("AnnounDay", System.DateTime.Now.Day);
            PlayerPrefs.SetInt("AnnounHour", System.DateTime.Now.Hour);
        }
        else
        {
            PlayerPrefs.SetInt("AnnounDay", 0);
            PlayerPrefs.SetInt("AnnounHour", 0);
        }
        gameObject.SetActive(false);
    }

    private void OnLoadComplete(UniWebView webView, bool success, string errorMessage)
    {
        if (success)
        {
            Debug.Log("Load Complete");
            SetAnchorScreenPos();
            webView.Show();
        }
        else
        {
            Debug.Log("Something wrong in webview loading: " + errorMessage);
            _errorMessage = errorMessage;
        }
    }

    private void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {
        Debug.Log(message.rawMessage);
        if (string.Equals(message.path, "close"))
        {
            // Close also deactivates this panel and writes the suppression keys, just as the close
            // button does.
            Close();
        }
    }

    private bool OnWebViewShouldClose(UniWebView webView)
    {
        // Returns true only for the view this panel owns, and drops the reference first, so a
        // later Close finds null and skips Hide, unsubscribe and Destroy.
        if (webView == _webView)
        {
            _webView = null;
            return true;
        }
        return false;
    }

    private void SetAnchorScreenPos()
    {
        // Retina iOS halves every inset, so pixel distances become the view's point units.
        int scale = UniWebViewHelper.RunningOnRetinaIOS() ? 2 : 1;

        // Set web view size.
        int top = (int) camera.WorldToScreenPoint(anchorTop.position).y;
        int bottom = (int) camera.WorldToScreenPoint(anchorBottom.position).y;
        int left = (int) camera.WorldToScreenPoint(anchorLeft.position).x;
        int right = (int) camera.WorldToScreenPoint(anchorRight.position).x;

        // Screen y grows upward, so the top inset is the distance from the screen top. Example:
        // height 1136, top anchor at y 1000, bottom anchor at y 100, scale 2: top inset
        // (1136-1000)/2 = 68 and bottom inset 100/2 = 50.
        _webView.insets = new UniWebViewEdgeInsets((Screen.height - top) / scale,
                                                   left / scale,
                                                   bottom / scale,
                                                   (Screen.width - right) / scale);
    }
}
