/*
 * Plays the strengthen effect by activating only the listed output slots, playing a configured
 * sound and then activating the given animation object.
 */
using System.Collections.Generic;
using UnityEngine;

public class ItemStrengthenAnimScript : MonoBehaviour
{

    public List<GameObject> animOutList = new List<GameObject>();
	
	public void PlayAnim(List<int> count, GameObject anim)
	{
		
			for(int i = 0; i < animOutList.Count; i++)
			{
				// Indexes not in count are hidden, which clears slots left on by an earlier call.
				if(count.Contains(i))
				{
					animOutList[i].SetActive(true);
				}
				else
				{
					animOutList[i].SetActive(false);
				}
			}
		
		GameBeh.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0037"));
		
		anim.SetActive(true);		
	}
}
