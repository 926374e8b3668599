/*
 * Disables the GUITexture on this object when DisableTexture is called.
 */
using UnityEngine;

public class GUITextureAnimationEvent : MonoBehaviour {

	public void DisableTexture () {
		guiTexture.enabled = false;
	}
}
