/*
 * Head panels float above a world object. Each frame, AbsHeadPanelBeh projects its target, raised
 * by YOffset, through the game camera to the screen and back into the UI camera's world,
 * flattening z. HeadBubblePanelBeh binds the dialog, message and pay panels to the hero's head
 * bubble transform and the gain panel to tile 0, then forwards each show call. Message and cash
 * panels start a timer to hide, while the dialog stays until CloseDialogLoading.
 */
#region

using UnityEngine;

#endregion

public abstract class AbsHeadPanelBeh : MonoBehaviour
{
    private Transform targetTrans;
    private Camera uiCamera;
    private Camera gameCamera;

    /// <summary>
    /// Must run before the panel's first Update, which reads both cameras and the target.
    /// </summary>
    public void Init(Camera gameCam, Camera uiCam, Transform target)
    {
        gameCamera = gameCam;
        uiCamera = uiCam;
        targetTrans = target;
    }

    protected virtual float YOffset
    {
        get { return 0.3f; }
    }

    protected virtual void Update()
    {
        var from = gameCamera.WorldToScreenPoint(targetTrans.position + new Vector3(0, YOffset, 0));
        var to = uiCamera.ScreenToWorldPoint(from);
        to.z = 0f;
        transform.position = to;
        var pos = transform.localPosition;
        transform.localPosition = pos;
    }

    protected System.Collections.IEnumerator AutoDisappear(float duration)
    {
        yield return new WaitForSeconds(duration);
        gameObject.SetActive(false);
    }
}

public class HeadBubblePanelBeh : MonoBehaviour
{
    public HeadDialogPanelBeh dialogPanel;
    public HeadMessagePanelBeh messagePanel;
    public HeadPayCashPanelBeh payCashPanel;
    public HeadGainCashPanelBeh gainCashPanel;

    public void Init(Camera gameCam, Camera uiCam, HeroBeh hero)
    {
        dialogPanel.Init(gameCam, uiCam, hero.heroHeadBubbleTrans);
        messagePanel.Init(gameCam, uiCam, hero.heroHeadBubbleTrans);
        payCashPanel.Init(gameCam, uiCam, hero.heroHeadBubbleTrans);
        gainCashPanel.Init(gameCam, uiCam, TileLayerBeh.Instance().GetTileBeh(0).transform);
    }

    public void ShowDialogLoading(string message)
    {
        dialogPanel.Show(message);
    }

    public void CloseDialogLoading()
    {
        dialogPanel.gameObject.SetActive(false);
    }

    public void ShowMessage(string message)
    {
        messagePanel.Show(message);
    }

    public void ShowGainCash(int cash)
    {
        gainCashPanel.Show(cash);
    }

    public void ShowPayCash(int cash)
    {
        payCashPanel.Show(cash);
    }
}

public class HeadDialogLoadingBeh : MonoBehaviour
{
    public GameObject[] lightGOArr;
    private int curLight;

    private void OnEnable()
    {
        curLight = 0;
        InvokeRepeating("LoadingLight", 0, 0.5f);
    }

    private void OnDisable()
    {
        // Stops the cycle while hidden; OnEnable restarts it from light 0.
        CancelInvoke("LoadingLight");
    }

    /// <summary>
    /// Turns all lights off and lights the next one. With three lights, the first call, made at
    /// once by OnEnable, lights index 1, then 2, then 0.
    /// </summary>
    private void LoadingLight()
    {
        AotSafe.ForEach(lightGOArr, lightGO => lightGO.SetActive(false));
        curLight = (++curLight)%lightGOArr.Length;
        lightGOArr[curLight].SetActive(true);
    }
}

public class HeadDialogPanelBeh : AbsHeadPanelBeh
{
    public UILabel messageLabel;

    public void Show(string message)
    {
        messageLabel.text = message;
        gameObject.SetActive(true);
    }
}

public class HeadGainCashPanelBeh : HeadPayCashPanelBeh
{
    protected override float YOffset
    {
        // Gain panels sit 1 unit above their target instead of 0.3.
        get { return 1f; }
    }
}

public class HeadMessagePanelBeh : AbsHeadPanelBeh
{
    public const float MessageDuration = 2f;
    public UILabel messageLabel;

    public void Show(string message)
    {
        messageLabel.text = message;
        gameObject.SetActive(true);
        // Stopping every coroutine drops the previous message's timer, so a new message gets its
        // full 2 seconds.
        StopAllCoroutines();
        StartCoroutine(AutoDisappear(MessageDuration));
    }
}

public class HeadPayCashPanelBeh : AbsHeadPanelBeh
{
    public const float Duration = 3f;
    public UILabel cashLabel;

    public void Show(int cash)
    {
        cashLabel.text = FightModule.GetMoneyString(cash);
        gameObject.SetActive(true);
        // AutoDisappear is started by name, so this stop cancels the previous timer.
        StopCoroutine("AutoDisappear");
        StartCoroutine("AutoDisappear", Duration);
    }
}
