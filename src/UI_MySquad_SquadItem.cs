/*
 * Switches a list item's objects off while its texture is scrolled outside the viewport and back
 * on when it returns. Start picks the texture to measure and turns its pixel size into a fraction
 * of the render camera, or of the screen if there is no camera. Update then tests the item against
 * 0..1 viewport bounds every frame.
 */
using UnityEngine;

public class UI_MySquad_SquadItem : MonoBehaviour
{
	public GameObject objectEmptyObject;
	//all child texture
	public GUITexture guiTextureSquad;
	
	public GUITexture guiTextureSquadName;
	
	public MyButton bt_Choose;
	
	public GUITexture mainChildTexture;
	
	public Camera renderCamera;

	//this relative width and height relative to viewport
	private Vector2 relativeWidthHeight;
	private void Start ()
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
		
		if(mainChildTexture.pixelInset.width < 0 || mainChildTexture.pixelInset.height < 0)
		{
			Debug.LogWarning(mainChildTexture.name + "'s  pixelInset.width or height could't < 0");
		}
		
		if (renderCamera == null)
		{
			// Example: a 200-pixel-wide inset on a 1000-pixel screen gives a relative width of
			// 0.2.
			relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width/Screen.width, mainChildTexture.pixelInset.height/Screen.height);
		}
		else
		{
			relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width/renderCamera.pixelWidth,					mainChildTexture.pixelInset.height/renderCamera.pixelHeight);
		}
	}

	private void Update ()
	{
		if (isInScreen())
		{
			if (objectEmptyObject.active == false)
				ShowGameObject();
		}
		else
		{
			if (objectEmptyObject.active == true)
				HideGameObject();
		}
	}
	
	private void ShowGameObject ()
	{
		gameObject.SetActiveRecursively(true);
	}
	
	public void HideGameObject ()
	{
		gameObject.SetActiveRecursively(false);
		// SetActiveRecursively(false) also turns this object off, so it is turned back on to keep
		// Update running and able to show the item again.
		gameObject.active = true;
	}
	
	private bool isInScreen ()
	{
		float xoffset = mainChildTexture.transform.localScale.x * 0.5f;
		float yoffset = mainChildTexture.transform.localScale.y * 0.5f;
		
		// The item is off screen once its left or bottom edge, widened by half the local scale,
		// passes 1.
		if (mainChildTexture.transform.position.x - xoffset >1 ||
			mainChildTexture.transform.position.y - yoffset>1)
			return false;
		
		if (mainChildTexture.transform.position.x + relativeWidthHeight.x + xoffset <0 ||
			mainChildTexture.transform.position.y + relativeWidthHeight.y + yoffset<0)
			return false;
		return true;
	}
}
