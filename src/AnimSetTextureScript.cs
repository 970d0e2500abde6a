using UnityEngine;

/// <summary>
/// Pack-tearing animation of the shop: the pack, body and title textures differ by pack size.
/// </summary>
public class AnimSetTextureScript : MonoBehaviour
{
    public UITexture packTexture;
    public UITexture bodyTexture;
    public UITexture titleTexture;

    public void SetTexture(Texture pack, Texture body, Texture title)
    {
        packTexture.mainTexture = pack;
        bodyTexture.mainTexture = body;
        titleTexture.mainTexture = title;
    }
}
