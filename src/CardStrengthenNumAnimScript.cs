/*
 * Reveals up to three animation objects in a timed sequence chosen by num: 2 shows anim1 at once
 * and anim2 after 0.5 s, 3 shows anim2 at 0.5 s and anim3 at 1 s without touching anim1, 1 only
 * hides anim2 and anim3, and other values do nothing.
 */
using UnityEngine;
using zillionaire.command;

public class CardStrengthenNumAnimScript : UnityEngine.MonoBehaviour
{
    public GameObject anim1;
    public GameObject anim2;
    public GameObject anim3;
    public void PlayAnim(int num)
    {
        Debug.Log(num + " :num");
        switch (num)
        {
            case 1:
                anim2.SetActive(false);
                anim3.SetActive(false);
                break;
            case 2:
                anim3.SetActive(false);
                anim2.SetActive(false);
                anim1.SetActive(true);
                Invoke("Anim2Active", 0.5f);
                break;
            case 3:
                anim2.SetActive(false);
                anim3.SetActive(false);
                Invoke("Anim2Active", 0.5f);
                Invoke("Anim3Active", 1f);
                break;

            default:
                break;
        }

    }

    private void Anim2Active()
    {
        anim2.SetActive(true);
    }
    private void Anim3Active()
    {
        anim3.SetActive(true);
    }
}
