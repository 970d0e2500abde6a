using UnityEngine;

/// <summary>
/// Box-opening animation of the shop: the box texture differs by pack size.
/// </summary>
public class AnimOpenBoxSetTextureScript : MonoBehaviour
{
    public UITexture boxTexture;

    public void SetTexture(Texture box)
    {
        boxTexture.mainTexture = box;
    }
}
