/*
 * Shows one fixture row (round number, two team flags, names and scores) and hides its children
 * while the row's texture lies wholly outside the 0 to 1 screen range. Start turns the texture's
 * pixel size into a fraction of the screen or camera. Each frame, Update uses that fraction in
 * isInScreen and switches the row on or off. It only switches when the state changes, so
 * SetActiveRecursively is not called every frame.
 */
using UnityEngine;

public class UI_FixtureItem : MonoBehaviour
{
	public GameObject objectBackGround;
	public GUITexture mainChildTexture;
	public Camera renderCamera;
	/// <summary>
	/// Pixel inset size as a fraction of the render area, filled by Start. For example, a 200 by 50
	/// inset on an 800 by 600 screen gives (0.25, 0.083).
	/// </summary>
	private Vector2 relativeWidthHeight;
	public GUIText guiRoundNumber;
	public GUIText guiTextName1;
	public GUIText guiTextName2;
	public GUITexture guiTeamFlag1;
	public GUITexture guiTeamFlag2;
	public GUIText guiTextScore1;
	public GUIText guiTextScore2;


	// Use this for initialization
	void Start ()
	{
		if (mainChildTexture == null) {
			mainChildTexture = this.guiTexture;
		}
		if (mainChildTexture == null) {
			Debug.LogError ("add guitexture to " + this.name);
			return;
		}
		if (mainChildTexture.pixelInset.width < 0 || mainChildTexture.pixelInset.height < 0) {
			Debug.LogWarning (mainChildTexture.name + "'s  pixelInset.width or height could't < 0");
		}

		if (renderCamera == null) {
			relativeWidthHeight = new Vector2 (mainChildTexture.pixelInset.width / Screen.width, mainChildTexture.pixelInset.height / Screen.height);
		} else {
			relativeWidthHeight = new Vector2 (mainChildTexture.pixelInset.width / renderCamera.pixelWidth, mainChildTexture.pixelInset.height / renderCamera.pixelHeight);
		}

	}

	// Update is called once per frame
	void Update ()
	{
		if (isInScreen ()) {
			// The first name text's active flag tells whether the row is shown, since
			// HideGameObject turns off every child but reactivates only the root.
			if (!guiTextName1.gameObject.active) {
				ShowGameObject ();
			}
		} else {
			if (guiTextName1.gameObject.active) {
				HideGameObject ();
			}
		}
	}

	private void ShowGameObject ()
	{
		gameObject.SetActiveRecursively (true);
	}

	public void HideGameObject ()
	{
		gameObject.SetActiveRecursively (false);
		// The root is switched back on so that Update keeps running and can show the row again
		// once it scrolls back into view.
		gameObject.active = true;
	}

	
	private bool isInScreen ()
	{
		// Half of the localScale is added around the position; GUI elements are placed in viewport
		// units.
		float centerToBorderWidth = mainChildTexture.transform.localScale.x * 0.5f;
		float centerToBorderHeight = mainChildTexture.transform.localScale.y * 0.5f;
		
		//left_bottom position
		if (mainChildTexture.transform.position.x - centerToBorderWidth > 1.0f ||
		    mainChildTexture.transform.position.y - centerToBorderHeight > 1.0f) {
			return false;
		}
		
		//right_top position
		if (mainChildTexture.transform.position.x + relativeWidthHeight.x + centerToBorderWidth < 0 ||
		    mainChildTexture.transform.position.y + relativeWidthHeight.y + centerToBorderHeight < 0) {
			return false;
		}
		
		return true;
	}
}
