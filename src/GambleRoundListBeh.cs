/*
 * Lights the round markers: with times t, current markers 0..t are shown and win markers below t.
 * Example: t = 1 shows two current markers and one win.
 */
using UnityEngine;

public class GambleRoundListBeh : MonoBehaviour
{
    public GameObject[] curRoundGOArr;
    public GameObject[] winGOArr;

    public void SetRound(int times)
    {
        for (int i = 0; i < winGOArr.Length; i++)
        {
            curRoundGOArr[i].SetActive((i <= times) ? true : false);
            winGOArr[i].SetActive((i < times) ? true : false);
        }
    }
}
