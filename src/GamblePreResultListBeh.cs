/*
 * Paints the earlier gamble results: 0 shows the left sprite and any other value the right. The
 * list needs at least as many entries as there are sprites.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamblePreResultListBeh : MonoBehaviour
{
    public UISprite[] resultSpriteArr;

    public string leftSpriteName;
    public string rightSpriteName;

    public void ShowPreResult(List<int> preResultList)
    {
        for (int i = 0; i < resultSpriteArr.Length; i++)
        {
            resultSpriteArr[i].SetSpriteNameAndMakePixelPerfect((preResultList[i] == 0) ? leftSpriteName : rightSpriteName);
        }
    }
}
