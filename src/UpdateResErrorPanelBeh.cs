/*
 * Error panel for failed resource updates, with labels filled from translation entries on Awake.
 * Retry restarts UpdateResource on the loader and hides the panel; Back only hides it.
 */
using config;
using UnityEngine;

public class UpdateResErrorPanelBeh : MonoBehaviour
{
    public UILabel infoLabel;

    public UILabel retryButtonLabel;

    public UILabel backbuttonLabel;

    private void Awake()
    {
        infoLabel.text = Config.GetTranslateDescription("1040001");
        retryButtonLabel.text = Config.GetTranslateDescription("1040004");
        backbuttonLabel.text = Config.GetTranslateDescription("1040005");
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }

    public void OnRetryButtonClick()
    {
        // Finds the loader by the object name SceneLoading; if no such object exists, GetComponent
        // is called on null and throws.
        GameObject loadingSceneGO = GameObject.Find("SceneLoading");
        MainLoadingSceneBeh loadingSceneBeh = loadingSceneGO.GetComponent<MainLoadingSceneBeh>();
        loadingSceneBeh.UpdateResource();
        gameObject.SetActive(false);
    }

    public void OnBackButtonClick()
    {
        gameObject.SetActive(false);
    }
}
