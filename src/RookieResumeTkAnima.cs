/*
 * Restarts this object's tk2d sprite animation from its first frame each time the object is
 * enabled, fetching the animator once and reusing it.
 */
using UnityEngine;
// game using
using com.obrotia.protocol;
public class RookieResumeTkAnima : MonoBehaviour
{
	private tk2dSpriteAnimator animator;
	private void OnEnable()
	{
		if(this.animator ==null)
		{
			this.animator = this.GetComponent<tk2dSpriteAnimator>();
		}
		animator.StopAndResetFrame();
		animator.Play();
	}
}
