/*
 * Shows one standings row (ranking, team, W/D/L, goal difference, points) and hides its children
 * while the row is outside the viewport. Start uses the same pixel-to-fraction sizing and viewport
 * test as the team flag items. Showing also reapplies which background and up/down arrow children
 * are visible.
 */
using UnityEngine;

public class UI_StandingItem : MonoBehaviour
{
    public GUITexture mainChildTexture;
    public Camera renderCamera;
    public GUITexture guiTeamFlag;
    public Vector2 relativeWidthHeight;
	
	public GameObject  objectBackground;
	public GUITexture  guiBKForInputJoystick;
	public GameObject  objectMyTeamBack;
	
	public GameObject  objectGUIDown;
    public GameObject objectGUIUp;
    public GUIText textRanking;
    public GUIText textRankingLittle;
    public GUIText textTeamName;
    public GUIText textW;
    public GUIText textD;
    public GUIText textL;
    public GUIText textGD;
    public GUIText textPoints;
	
	/// <summary>
	/// Flags read only by ShowGameObject, which reapplies them after each recursive activation.
	/// </summary>
	public bool  showBackground;
	public bool  ShowMyTeamBack;
	public ShowRankingUpDown showUpDown;
    // Use this for initialization
    void Start()
    {
        if (mainChildTexture == null)
        {
            mainChildTexture = guiTexture;
        }
        if (mainChildTexture == null)
        {
            Debug.LogError("add guitexture to " + name);
            return;
        }
        if (mainChildTexture.pixelInset.width < 0 || mainChildTexture.pixelInset.height < 0)
        {
            Debug.LogWarning(mainChildTexture.name + "'s  pixelInset.width or height could't < 0");
        }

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
            // The flag's active state serves as the marker for whether the row's children are
            // currently shown.
            if (!guiTeamFlag.gameObject.active)
            {
                ShowGameObject();
            }
        }
        else
        {
            if (guiTeamFlag.gameObject.active)
            {
                HideGameObject();
            }
        }

    }

    public void ShowGameObject()
    {
        // Recursive activation turns on every child, including both arrows and both backgrounds.
        // The lines below switch each optional part back to the state the flags ask for.
        gameObject.SetActiveRecursively(true);
        if(showBackground)
		{
			objectBackground.active = false;
		}
		if(ShowMyTeamBack)
		{
			objectMyTeamBack.active = true;
		}
		else
		{
			objectMyTeamBack.active = false;
		}

		// Only ShowUp, ShowDown and ShowNull are handled. Any other value leaves both arrows on
		// after the activation above.
		if(showUpDown == ShowRankingUpDown.ShowUp)
		{
			objectGUIUp.active = true;
			objectGUIDown.active = false;
		}
		else if(showUpDown == ShowRankingUpDown.ShowDown)
		{
			objectGUIUp.active = false;
			objectGUIDown.active = true;
		}
		else if(showUpDown == ShowRankingUpDown.ShowNull)
		{
			objectGUIUp.active = false;
			objectGUIDown.active = false;
		}
    }

    /// <summary>
    /// Turns the root back on after the recursive switch-off, so Update keeps testing the position
    /// and can show the row again.
    /// </summary>
    public void HideGameObject()
    {
        gameObject.SetActiveRecursively(false);
        gameObject.active = true;
    }

    /// <summary>
    /// 判断目标物体左边是否在屏幕外
    /// </summary>
    bool isInScreen()
    {
        // Rows with a left edge past 1 or a right edge below 0 are off; the same applies
        // vertically. For example, with zero scale and a relative width of 0.4, x = -0.5 gives
        // -0.1 < 0, so the row is hidden.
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
