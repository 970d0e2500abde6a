/*
 * Shows a server-state message panel; its OK button hides the panel and quits the application.
 */
using UnityEngine;

public class UIServerStateBeh : MonoBehaviour
{
    public UILabel messageLabel;
    public UILabel okButtonLabel;

    void Awake()
    {
        // The button caption is fixed here.
        okButtonLabel.text = "OK";
    }

    public void Show(string message)
    {
        messageLabel.text = message;
        this.gameObject.SetActive(true);
    }

    public void OnOKButtonClick()
    {
        this.gameObject.SetActive(false);
        Application.Quit();
    }
}
