/*
 * Shows one club flag in the scrolling list and hides its children while the flag lies outside the
 * viewport. Start converts the texture's pixel size into a fraction of the screen or of the render
 * camera. Update then tests the position against the 0 to 1 range each frame, and it switches
 * visibility only when the state changes.
 */
using UnityEngine;

public class UI_SelectTeamsItem : MonoBehaviour {
    public GameObject objectFrontTeamFlag;
	public GameObject objectEmptyObject;
    public GUITexture guiTextureTeamFlag;
    public GUITexture mainChildTexture;
    public Camera renderCamera;
    /// <summary>
    /// Width and height as fractions of the view. For example, a 192×96 pixel inset on a 1280×720
    /// screen gives (0.15, 0.133).
    /// </summary>
    public Vector2 relativeWidthHeight;

	public int ItemIndex;
	// Use this for initialization
	void Start () {
		if(mainChildTexture == null)
		{
            mainChildTexture = guiTexture;
        }
        if(mainChildTexture == null)
		{
			Debug.LogError("add guitexture to " + name);
			return ;
		}
		if(mainChildTexture.pixelInset.width < 0 || mainChildTexture.pixelInset.height < 0)
		{
			Debug.LogWarning(mainChildTexture.name +"'s  pixelInset.width or height could't < 0");
		}

		// Uses the render camera's pixel size when one is assigned, and otherwise the whole
		// screen.
		if(renderCamera == null)
		{
            relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width / Screen.width, mainChildTexture.pixelInset.height / Screen.height);
        }
		else
		{
            relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width / renderCamera.pixelWidth, mainChildTexture.pixelInset.height / renderCamera.pixelHeight);
        }
	}

    // Update is called once per frame
    void Update()
    {
        if (isInScreen())
        {
              // objectEmptyObject's active flag serves as the marker for whether the children are
              // currently shown.
              if(!objectEmptyObject.active)
              {
                  ShowGameObject();
              }
        }
        else
        {
             if(objectEmptyObject.active)
             {
                HideGameObject();
             } 
        }
    }

    void ShowGameObject()
    {
        gameObject.SetActiveRecursively(true);
    }

    /// <summary>
    /// Switches everything off, then turns the root back on, so this script's Update keeps running
    /// and can show the item again.
    /// </summary>
    public void HideGameObject()
    {
        gameObject.SetActiveRecursively(false);
        gameObject.active = true ;
    }

    /// <summary>
    /// 判断目标物体左边是否在屏幕外
    /// </summary>
    bool isInScreen()
    {
        // An item counts as off screen when its left edge, x minus half of localScale.x, lies past
        // 1. It also counts as off screen when its right edge, x plus the relative width plus half
        // the scale, lies below 0. The same rule applies vertically. For example, with zero scale,
        // x = 1.2 is off and x = 0.9 is on.
        float halfWidth = mainChildTexture.transform.localScale.x * 0.5f;
        float halfHeight = mainChildTexture.transform.localScale.y * 0.5f;

        //左边和下边
        if (mainChildTexture.transform.position.x - halfWidth > 1 || mainChildTexture.transform.position.y - halfHeight > 1)
        {
            return false;
        }
        //右边和上边
        if (mainChildTexture.transform.position.x + relativeWidthHeight.x + halfWidth < 0 || mainChildTexture.transform.position.y + relativeWidthHeight.y + halfHeight < 0)
        {
            return false;
        }

        return true;
    }
}
