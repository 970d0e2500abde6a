using UnityEngine;

/// <summary>
/// One drawn hero card in the shop's card display: the portrait side and the ability side, with
/// the quality effect.
/// </summary>
public class CardRoleItemScript : MonoBehaviour
{
    public GameObject portrait;
    public GameObject info;
    public UISprite infoSprite;
    public Transform gfxParent;

    private GameObject gfxInst;

    public void ShowSelf(bool isShow)
    {
        gameObject.SetActive(isShow);
    }

    public void ShowPortait(bool isShow)
    {
        portrait.SetActive(isShow);
    }

    public void ShowInfo(bool isShow)
    {
        info.SetActive(isShow);
    }

    public void SetInfoSprite(string infoSprite)
    {
        this.infoSprite.spriteName = infoSprite;
    }

    public void SetLocalPos(Vector3 pos)
    {
        transform.localPosition = pos;
    }

    /// <summary>
    /// Creates the quality effect from gfx; a second call replaces the first effect.
    /// </summary>
    public void SetGfx(GameObject gfx)
    {
        if (gfxInst != null)
        {
            Destroy(gfxInst);
        }
        gfxInst = Instantiate(gfx) as GameObject;
        gfxInst.transform.parent = gfxParent;
        gfxInst.transform.localPosition = Vector3.zero;
        gfxInst.transform.localScale = Vector3.one;
    }
}
