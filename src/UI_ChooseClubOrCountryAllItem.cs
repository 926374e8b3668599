/*
 * Drives one cell of the scrolling grid of club or country flags. It shows only the flag that
 * matches its list's mode, and it hides its children whenever its texture rectangle leaves the
 * 0..1 viewport range. Start converts the texture's pixel inset into a fraction of the camera size
 * (or the screen size) once. Update then tests visibility every frame against that fraction. The
 * name object's active state records whether the cell is currently shown.
 */
using UnityEngine;

public class UI_ChooseClubOrCountryAllItem : MonoBehaviour {
	public UI_ChooseClubOrCountryAllList uiChooseClubOrCountryAllList;
	
	//主界面物体
	public GameObject objectBackGround;
	
	public GameObject objectFrontCountryFlag;
	public GameObject objectFrontTeamFlag;
	
	public GameObject objectName;
	
	public GUIText guiTextName;
	
	public GUITexture guiTextureCountryFlag;
	public GUITexture guiTextureTeamFlag;
	
	//用于判断在不在摄像机范围内 也是可以点击区域
	public GUITexture mainChildTexture;
	
	//组合摄像机和item xy坐标，可判断是否在摄像机范围内
	public Camera renderCamera;
	public Vector2 relativeWidthHeight;
	
	//item按钮，这个按钮上有一个Mybutton.cs 这个脚本
	public MyButton bt_Choose;
	
	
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
			// Example: a 128-pixel-wide inset under a camera 256 pixels wide gives 0.5. With no
			// camera, the screen size is used instead.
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
			// Switching only when the state changes stops the recursive activation from running
			// every frame.
			if(!objectName.active)
				ShowGameObject();
		}
		else
		{
			if(objectName.active)
				HideGameObject();
		}
	}
	
	
	private void ShowGameObject()
	{
		this.gameObject.SetActiveRecursively(true);
		switch(ChooseWitch)
		{
		case ChooseClubOrConutry.ChooseClubOrCountry_ChooseClub:
		case ChooseClubOrConutry.SelectTeam_SelectLeft:
		case ChooseClubOrConutry.SelectTeam_SelectRight:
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
		// The root is switched back on so this component's Update keeps running and can show the
		// cell again once it scrolls back into range.
		this.gameObject.active = true;
	}
	
	private bool isInScreen()
	{
		float width = this.mainChildTexture.transform.localScale.x *0.5f;
		float height = this.mainChildTexture.transform.localScale.y * 0.5f;
		// Half the scale is the margin on each side. For example, x 1.2 with scale 0.3 gives 1.05
		// > 1, so the cell is past the right edge. The last two tests add the inset fraction for
		// the far edge.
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
