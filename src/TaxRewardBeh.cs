/*
 * Shows the cash heap one second after Show is called; Close hides it immediately.
 */
using UnityEngine;
using System.Collections;

public class TaxRewardBeh : MonoBehaviour
{
    public const float Delay = 1f;

	public GameObject cashHeapGO;

	public void Show()
	{
		StartCoroutine(DelayShow());
	}

    private IEnumerator DelayShow()
    {
        yield return new WaitForSeconds(Delay);
        cashHeapGO.SetActive(true);
    }

	public void Close()
	{
		cashHeapGO.SetActive(false);
	}
}
