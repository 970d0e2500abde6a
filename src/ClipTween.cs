/*
 * Reveals a clipped UIPanel by growing its clip width, or its height when isHeight is set, by
 * speed on each call until it reaches xEnd. The object stays hidden until the first call after
 * delay.
 */
using UnityEngine;

public class ClipTween : MonoBehaviour {
	public int xStart;
	
	public int xEnd;
	
	public bool isHeight;
	
	public float delay;
	
	public int speed = 2;
	
	void Start(){
		gameObject.SetActive(false);
		
		// Example: xStart 0 and xEnd 200 give 0.0005 seconds, so calls run about once per frame.
		float repeatRate = 0.1f/(xEnd - xStart);
		InvokeRepeating("Tween",delay,repeatRate);
	}

	private void Tween(){
		gameObject.SetActive(true);
		UIPanel panel = gameObject.GetComponent<UIPanel>();
		if(panel != null){

			if(isHeight){
				float height = panel.clipRange.w + speed;
				panel.clipRange = new Vector4(panel.clipRange.x,panel.clipRange.y,panel.clipRange.z,height);
				if(panel.clipRange.w >= xEnd){
					CancelInvoke("Tween");
				}
			}else{
				float width = panel.clipRange.z + speed;
				panel.clipRange = new Vector4(panel.clipRange.x,panel.clipRange.y,width,panel.clipRange.w);
				if(panel.clipRange.z >= xEnd){
					CancelInvoke("Tween");
				}
			}
		}
	}
}
