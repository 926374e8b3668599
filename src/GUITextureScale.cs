/*
 * Scales this object's GUITexture inset by GlobalDefine.screenScale exactly once, guarded by the
 * init flag. It also reports the texture's centre and half-size as fractions of the screen.
 * GetHalfWidthAndHeight calls Init itself, so it returns scaled sizes even if called before Awake.
 */
using UnityEngine;

public class GUITextureScale : MonoBehaviour
{
    /// <summary>
    /// Stops a second Init call from scaling the inset twice.
    /// </summary>
    private bool init = false;
    
    void Awake()
	{
		Init();
	}
    
    private void Init()
    {
        if (init)
        {
            return;
        }
        init = true;
        GlobalDefine.init();
		
		if(guiTexture) 
		{
			float px = guiTexture.pixelInset.x * GlobalDefine.screenScale.x;
			float py = guiTexture.pixelInset.y * GlobalDefine.screenScale.y;
			float width = guiTexture.pixelInset.width * GlobalDefine.screenScale.x;
			float height = guiTexture.pixelInset.height * GlobalDefine.screenScale.y;
			guiTexture.pixelInset = new Rect(px, py, width, height);
		}
    }
	
	public Vector3 getCenterPos()
	{
		// Inset pixels are divided by the screen size to get viewport fractions. A 100-pixel-wide
		// inset at x 0 on an 800-wide screen adds 0.0625 to the transform X.
		float px = (guiTexture.pixelInset.width * 0.5f + guiTexture.pixelInset.x) / Screen.width;
		float py = (guiTexture.pixelInset.height * 0.5f + guiTexture.pixelInset.y) / Screen.height;
		
		return gameObject.transform.position + new Vector3(px, py, 0);
	}
	
	public Vector3 GetHalfWidthAndHeight()
	{
		Init();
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
