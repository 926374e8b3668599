/*
 * Rescales this object's GUITexture into a square when it wakes. The inset position is scaled by
 * GlobalDefine.screenScale. Both sides are set to the chosen dimension's share of the standard
 * screen size, applied to the real screen.
 */
using UnityEngine;

public class GUITextureScaleQuare : MonoBehaviour
{
	public enum WidthOrHeightRadio
	{
		width,
		height,
	};
	
	public WidthOrHeightRadio currentRadio = WidthOrHeightRadio.width;
    
    void Awake()
    {
        GlobalDefine.init();
		
		if(guiTexture != null) 
		{
			float px = guiTexture.pixelInset.x * GlobalDefine.screenScale.x;
			float py = guiTexture.pixelInset.y * GlobalDefine.screenScale.y;
			
			float radio = 0;
			float width = 0;
			switch(currentRadio)
			{
			case WidthOrHeightRadio.width:
				radio = guiTexture.pixelInset.width / GlobalDefine.STANDARD_SCREEN_WIDETH;
				// Example: an inset width that is a tenth of the standard width gives a 128-pixel
				// square on a 1280-wide screen.
				width = Screen.width * radio;
				break;
			case WidthOrHeightRadio.height:
				radio = guiTexture.pixelInset.height / GlobalDefine.STANDARD_SCREEN_HEIGHT;
				width = Screen.height * radio;
				break;
			}

			// Height is ignored here, so the result is always square; unlike GUITextureScale,
			// nothing stops a second run from scaling again.
			guiTexture.pixelInset = new Rect(px, py, width, width);
		}
    }
	
	public Vector3 getCenterPos()
	{
		float px = (guiTexture.pixelInset.width * 0.5f + guiTexture.pixelInset.x) / Screen.width;
		float py = (guiTexture.pixelInset.height * 0.5f + guiTexture.pixelInset.y) / Screen.height;
		
		return gameObject.transform.position + new Vector3(px, py, 0);
	}
	
	public Vector3 GetHalfWidthAndHeight()
	{
		float px = guiTexture.pixelInset.width * 0.5f / Screen.width;
		float py = guiTexture.pixelInset.height * 0.5f / Screen.height;
		
		return new Vector3(px, py, 0);
	}
    
    private void scaleImg(Vector2 scale)
    {
        Rect rect = guiTexture.pixelInset;
        guiTexture.pixelInset = new Rect(rect.x * scale.x, rect.y * scale.y, rect.width * scale.x, rect.height * scale.y);
    }
}
