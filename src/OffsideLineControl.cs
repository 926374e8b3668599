/*
 * Shows an offside line at a given depth and plays its animation, or hides it. The singleton is
 * set in Start, so GetInstance returns null before then.
 */
using UnityEngine;

public class OffsideLineControl : MonoBehaviour {
	public GameObject OffsideLine;
	public static OffsideLineControl instance;
	
	public static OffsideLineControl GetInstance() {
		return instance;
	}
	
	// Use this for initialization
	void Start () {
		OffsideLine.active = false;
		instance = this;
	}
	public void PlayOffsideLineAnimation(float Zpos) {
		OffsideLine.active = true;
		OffsideLine.transform.position = new Vector3(OffsideLine.transform.position.x,OffsideLine.transform.position.y, Zpos);
		OffsideLine.animation.Play("OffsideLine");
	}
	public void DisappearOffsideLine() {
		OffsideLine.active = false;
	}
}
