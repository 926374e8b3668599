/*
 * Drives one cell of the horizontal flag carousel. It shows only the club or country flag for its
 * mode and hides its children while its texture rectangle lies outside the 0..1 viewport range.
 * Start converts the pixel inset into a fraction of the camera or screen size once. Update checks
 * visibility every frame, using the empty marker object's active state to know whether the cell is
 * shown.
 */
using UnityEngine;

public class UI_ChooseClubOrCountryItem : MonoBehaviour {

	public GameObject objectFrontCountryFlag;
	public GameObject objectFrontTeamFlag;
	
	public GameObject objectEmptyObject;
	
	public GUITexture guiTextureCountryFlag;
	public GUITexture guiTextureTeamFlag;
	
	//用于判断在不在摄像机范围内 也是可以点击区域
	public GUITexture mainChildTexture;
	
	//组合摄像机和item xy坐标，可判断是否在摄像机范围内
	public Camera renderCamera;
	public Vector2 relativeWidthHeight;

	
	public ChooseClubOrConutry ChooseWitch = ChooseClubOrConutry.NoExist;
	public int ItemIndex = 0;

	// Use this for initialization
	void Start () {
		if(this.mainChildTexture == null)
		{
			this.mainChildTexture = this.guiTexture;			
		}
		if(this.mainChildTexture == null)
		{
			Debug.LogError("add guitexture to " + this.name);
			return ;
		}
		if(mainChildTexture.pixelInset.width < 0 || mainChildTexture.pixelInset.height < 0)
		{
			Debug.LogWarning(mainChildTexture.name + "'s  pixelInset.width or height could't < 0");
		}
		if(this.renderCamera == null)
		{
			this.relativeWidthHeight = new Vector2(this.mainChildTexture.pixelInset.width/Screen.width, 
				this.mainChildTexture.pixelInset.height/Screen.height);
		}
		else
		{
			this.relativeWidthHeight = new Vector2(this.mainChildTexture.pixelInset.width/this.renderCamera.pixelWidth, 
				this.mainChildTexture.pixelInset.height/this.renderCamera.pixelHeight);
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if(isInScreen())
		{
			if(!objectEmptyObject.active)
				ShowGameObject();
		}
		else
		{
			if(objectEmptyObject.active)
				HideGameObject();
		}
	}
	
	
	private void ShowGameObject()
	{
		this.gameObject.SetActiveRecursively(true);
		// Only the two choose modes switch a flag off here; any other mode leaves both flags
		// active.
		switch(ChooseWitch)
		{
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
			this.objectFrontCountryFlag.active = false;
			break;
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseCountry:
			this.objectFrontTeamFlag.active = false;
			break;
		}
	}
	
	
	public void HideGameObject()
	{
		this.gameObject.SetActiveRecursively(false);
		// Re-enabling the root keeps Update running, so the cell can reappear when it comes back
		// into range.
		this.gameObject.active = true;
	}
	
	private bool isInScreen()
	{
		float width = this.mainChildTexture.transform.localScale.x * 0.5f;
		float height = this.mainChildTexture.transform.localScale.y * 0.5f;
		// A cell counts as visible while its half-scale margins overlap 0..1. For example, y −0.3
		// with scale 0.2 and inset fraction 0.1 gives −0.1 < 0, so the cell is hidden.
		if(this.mainChildTexture.transform.position.x - width > 1)
		{
			return false;
		}
		if(this.mainChildTexture.transform.position.y - height > 1)
		{
			return false;
		}
		if(this.mainChildTexture.transform.position.x + relativeWidthHeight.x + width < 0)
		{
			return false;
		}
		if(this.mainChildTexture.transform.position.y + relativeWidthHeight.y + height < 0)
		{
			return false;
		}
		return true;
		
	}
}
