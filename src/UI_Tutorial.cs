/*
 * Drives a tutorial overlay that dims the screen with up to seven grey GUITexture panels, leaving
 * one or two rectangular areas uncovered, and places prompt text, a finger, a circle, a blue frame
 * and arrows on top. Every setting comes from the static uiTutorialParameter, which callers fill
 * in before calling Show. Show reactivates every child, then ShowCurrentArea lays out the panels.
 * Area corners are viewport fractions from 0 to 1 with the origin at the bottom-left, turned into
 * pixel sizes with Screen.width and Screen.height. The finger is handled a frame later:
 * ShowCurrentArea raises ReShowFingerShow and Update consumes it, while TouchInArea tests a touch
 * point against the same corners.
 */
using UnityEngine;
public enum UITurialShowMode {ShowOneArea,ShowTwoArea_LeftAndRight,ShowTwoArea_TopAndDown,ShowNullArea};
public enum UITurialJudgeWhichArea {JudgeFirstArea,JudgeSecondArea}
public class UI_Tutorial : MonoInstance<UI_Tutorial>, UIBase {
	
	public GameObject objectTexts;
	public GUITexture guiTexture1;
	public GUITexture guiTexture2;
	public GUITexture guiTexture3;
	public GUITexture guiTexture4;
	public GUITexture guiTexture5;
	public GUITexture guiTexture6;
	public GUITexture guiTexture7;
	public GUIText guiText1;
	public GUIText guiText2;
	public GUIText guiText3;
	public GUIText guiText4;
	
	public GameObject objectArrowCurve;
	public GameObject objectArrowStraight;
	public GameObject objectBlueFrame;
	public GUITexture guiTextureBlueFrame;
	public GameObject objectCircle;
	public GameObject objectFinger;
	/// <summary>
	/// Static so that callers and the static TouchInArea share one set of layout values;
	/// ShowCurrentArea may reorder its two areas in place.
	/// </summary>
	public static UI_Tutorial_Parameter uiTutorialParameter=new UI_Tutorial_Parameter();
	public static float ShowLongTime=4;//长时间显示教学用，比如启动游戏背用前调出主菜单重新教学显示
	public static float ShowShortTime=3;//指引升级并进行升级操作,显示时间要长一点
	
	/// <summary>
	/// Reactivating the whole hierarchy first matters because ShowCurrentArea only ever deactivates
	/// pieces (unused panels, circle, frame, arrows) and never reactivates them, so going through
	/// Show restores what an earlier layout hid.
	/// </summary>
	public void Show () {
		gameObject.SetActiveRecursively(true);
		ShowCurrentArea();
	}
	void Start () {
	}
	void Update () {
		// Runs once per raised ReShowFingerShow, the frame after ShowCurrentArea sets it.
		// FingerShow is cleared after use, so a later reshow hides the finger unless the caller
		// sets FingerShow again.
		if (uiTutorialParameter!=null&&uiTutorialParameter.ReShowFingerShow)
		{
			uiTutorialParameter.ReShowFingerShow=false;
			if (uiTutorialParameter.FingerShow)
			{
				uiTutorialParameter.FingerShow=false;
				objectFinger.transform.position=new Vector3(uiTutorialParameter.FingerPosition.x,uiTutorialParameter.FingerPosition.y,objectFinger.transform.position.z);
				// Only types 1 to 4 start an animation; any other value leaves the finger moved to
				// FingerPosition but not animated.
				switch (uiTutorialParameter.FingerAnimationType)
				{
				case 1://press animation
					objectFinger.animation.Play("UIFingerAnimationTouch");
					break;
				case 2://move animation
					objectFinger.animation.Play("UIFingerAnimationMoveRight");
					break;
				case 3://move animation
					objectFinger.animation.Play("UIFingerAnimationMoveCurve");
					break;
				case 4:
					objectFinger.animation.Play("UIFingerAnimationMoveCurve2");
					break;
				}
			}
			else
			{
				objectFinger.active=false;
			}
		}
	}
	public void Hide () {
		gameObject.SetActiveRecursively(false);
	}
	public void EnableButtons () {
		
	}

	public void DisableButtons () {
	}
	public bool IsShowing () {
		// Reports the root object's own active flag, which Show and Hide set.
		return gameObject.active;
	}
	public void ShowCurrentArea()
	{
		// The texts move as a group to textPosition, with z forced to 0.
		objectTexts.transform.position=new Vector3(uiTutorialParameter.textPosition.x,uiTutorialParameter.textPosition.y,0);
		// textNumber picks a row of PromptTutorials and its four columns fill the four lines, so
		// every row used needs at least four columns.
		guiText1.text=StringName.PromptTutorials[uiTutorialParameter.textNumber,0];
		guiText2.text=StringName.PromptTutorials[uiTutorialParameter.textNumber,1];
		guiText3.text=StringName.PromptTutorials[uiTutorialParameter.textNumber,2];
		guiText4.text=StringName.PromptTutorials[uiTutorialParameter.textNumber,3];
		// Every panel shares one mid-grey tint; its alpha, guiBackAlpha, sets how dark the dimmed
		// screen is.
		guiTexture1.color=new Color(0.5f,0.5f,0.5f,uiTutorialParameter.guiBackAlpha);
		guiTexture2.color=guiTexture1.color;
		guiTexture3.color=guiTexture1.color;
		guiTexture4.color=guiTexture1.color;
		guiTexture5.color=guiTexture1.color;
		guiTexture6.color=guiTexture1.color;
		guiTexture7.color=guiTexture1.color;
		//根据是一个、两个区域高亮显示并确定对应背景的位置,如果是一个高亮区域使用区域1的右上角位置和左下角位置
		switch(uiTutorialParameter.CurrentShowMode)
		{
		// One area with corners LD (x1,y1) and RT (x2,y2) is ringed by four panels: a full-width
		// strip above y2, strips left and right of the area between y1 and y2, and a full-width
		// strip below y1. For example LD (0.2,0.3) and RT (0.6,0.5) on 800x600 give 800x300 above,
		// 160x120 left, 320x120 right and 800x180 below, whose heights add up to 600.
		case UITurialShowMode.ShowOneArea:
			guiTexture5.gameObject.active=false;
			guiTexture6.gameObject.active=false;
			guiTexture7.gameObject.active=false;
			guiTexture1.transform.position=new Vector3(0,uiTutorialParameter.ShowingArea1RightTopPosition.y,guiTexture1.transform.position.z);
			guiTexture1.pixelInset=new Rect(0,0,Screen.width,Screen.height*(1-uiTutorialParameter.ShowingArea1RightTopPosition.y));
			guiTexture2.transform.position=new Vector3(0,uiTutorialParameter.ShowingArea1LeftDownPosition.y,guiTexture2.transform.position.z);
			guiTexture2.pixelInset=new Rect(0,0,Screen.width*uiTutorialParameter.ShowingArea1LeftDownPosition.x,Screen.height*(uiTutorialParameter.ShowingArea1RightTopPosition.y-uiTutorialParameter.ShowingArea1LeftDownPosition.y));
			guiTexture3.transform.position=new Vector3(uiTutorialParameter.ShowingArea1RightTopPosition.x,uiTutorialParameter.ShowingArea1LeftDownPosition.y,guiTexture3.transform.position.z);
			guiTexture3.pixelInset=new Rect(0,0,Screen.width*(1-uiTutorialParameter.ShowingArea1RightTopPosition.x),Screen.height*(uiTutorialParameter.ShowingArea1RightTopPosition.y-uiTutorialParameter.ShowingArea1LeftDownPosition.y));
			guiTexture4.transform.position=new Vector3(0,0,guiTexture4.transform.position.z);
			guiTexture4.pixelInset=new Rect(0,0,Screen.width,Screen.height*uiTutorialParameter.ShowingArea1LeftDownPosition.y);
			break;
		case UITurialShowMode.ShowTwoArea_LeftAndRight:
			// Swapping both corners makes area 1 the left one so the panel math can assume that
			// order; the swap is written back to the shared parameter, so afterwards
			// JudgeFirstArea in TouchInArea tests the left area.
			if (uiTutorialParameter.ShowingArea1LeftDownPosition.x>uiTutorialParameter.ShowingArea2LeftDownPosition.x)
			{
				Vector2 tempV2=uiTutorialParameter.ShowingArea1LeftDownPosition;
				uiTutorialParameter.ShowingArea1LeftDownPosition=uiTutorialParameter.ShowingArea2LeftDownPosition;
				uiTutorialParameter.ShowingArea2LeftDownPosition=tempV2;
				tempV2=uiTutorialParameter.ShowingArea1RightTopPosition;
				uiTutorialParameter.ShowingArea1RightTopPosition=uiTutorialParameter.ShowingArea2RightTopPosition;
				uiTutorialParameter.ShowingArea2RightTopPosition=tempV2;
			}
			// Panels run in columns from left to right: full height left of area 1, above and
			// below area 1, full height in the gap between the areas, above and below area 2, and
			// full height right of area 2. The gap width is area 2's LD x minus area 1's RT x, so
			// the areas must not overlap horizontally.
			guiTexture1.transform.position=new Vector3(0,0,guiTexture1.transform.position.z);
			guiTexture1.pixelInset=new Rect(0,0,Screen.width*uiTutorialParameter.ShowingArea1LeftDownPosition.x,Screen.height);
			guiTexture2.transform.position=new Vector3(uiTutorialParameter.ShowingArea1LeftDownPosition.x,uiTutorialParameter.ShowingArea1RightTopPosition.y,guiTexture2.transform.position.z);
			guiTexture2.pixelInset=new Rect(0,0,Screen.width*(uiTutorialParameter.ShowingArea1RightTopPosition.x-uiTutorialParameter.ShowingArea1LeftDownPosition.x),Screen.height*(1-uiTutorialParameter.ShowingArea1RightTopPosition.y));
			guiTexture3.transform.position=new Vector3(uiTutorialParameter.ShowingArea1LeftDownPosition.x,0,guiTexture3.transform.position.z);
			guiTexture3.pixelInset=new Rect(0,0,Screen.width*(uiTutorialParameter.ShowingArea1RightTopPosition.x-uiTutorialParameter.ShowingArea1LeftDownPosition.x),Screen.height*uiTutorialParameter.ShowingArea1LeftDownPosition.y);
			guiTexture4.transform.position=new Vector3(uiTutorialParameter.ShowingArea1RightTopPosition.x,0,guiTexture4.transform.position.z);
			guiTexture4.pixelInset=new Rect(0,0,Screen.width*(uiTutorialParameter.ShowingArea2LeftDownPosition.x-uiTutorialParameter.ShowingArea1RightTopPosition.x),Screen.height);
			guiTexture5.transform.position=new Vector3(uiTutorialParameter.ShowingArea2LeftDownPosition.x,uiTutorialParameter.ShowingArea2RightTopPosition.y,guiTexture5.transform.position.z);
			guiTexture5.pixelInset=new Rect(0,0,Screen.width*(uiTutorialParameter.ShowingArea2RightTopPosition.x-uiTutorialParameter.ShowingArea2LeftDownPosition.x),Screen.height*(1-uiTutorialParameter.ShowingArea2RightTopPosition.y));
			guiTexture6.transform.position=new Vector3(uiTutorialParameter.ShowingArea2LeftDownPosition.x,0,guiTexture6.transform.position.z);
			guiTexture6.pixelInset=new Rect(0,0,Screen.width*(uiTutorialParameter.ShowingArea2RightTopPosition.x-uiTutorialParameter.ShowingArea2LeftDownPosition.x),Screen.height*uiTutorialParameter.ShowingArea2LeftDownPosition.y);
			guiTexture7.transform.position=new Vector3(uiTutorialParameter.ShowingArea2RightTopPosition.x,0,guiTexture1.transform.position.z);
			guiTexture7.pixelInset=new Rect(0,0,Screen.width*(1-uiTutorialParameter.ShowingArea2RightTopPosition.x),Screen.height);
			break;
		case UITurialShowMode.ShowTwoArea_TopAndDown:
			// Here area 1 is made the lower one, with the smaller bottom y, and this swap is also
			// written back to the shared parameter.
			if (uiTutorialParameter.ShowingArea1LeftDownPosition.y>uiTutorialParameter.ShowingArea2LeftDownPosition.y)
			{
				Vector2 tempV2=uiTutorialParameter.ShowingArea1LeftDownPosition;
				uiTutorialParameter.ShowingArea1LeftDownPosition=uiTutorialParameter.ShowingArea2LeftDownPosition;
				uiTutorialParameter.ShowingArea2LeftDownPosition=tempV2;
				tempV2=uiTutorialParameter.ShowingArea1RightTopPosition;
				uiTutorialParameter.ShowingArea1RightTopPosition=uiTutorialParameter.ShowingArea2RightTopPosition;
				uiTutorialParameter.ShowingArea2RightTopPosition=tempV2;
			}
			// Panels run in rows from top to bottom: full width above area 2, left and right of
			// area 2, full width in the gap from area 1's top to area 2's bottom, left and right
			// of area 1, and full width below area 1. The areas must not overlap vertically.
			guiTexture1.transform.position=new Vector3(0,uiTutorialParameter.ShowingArea2RightTopPosition.y,guiTexture1.transform.position.z);
			guiTexture1.pixelInset=new Rect(0,0,Screen.width,Screen.height*(1-uiTutorialParameter.ShowingArea2RightTopPosition.y));
			guiTexture2.transform.position=new Vector3(0,uiTutorialParameter.ShowingArea2LeftDownPosition.y,guiTexture2.transform.position.z);
			guiTexture2.pixelInset=new Rect(0,0,Screen.width*uiTutorialParameter.ShowingArea2LeftDownPosition.x,Screen.height*(uiTutorialParameter.ShowingArea2RightTopPosition.y-uiTutorialParameter.ShowingArea2LeftDownPosition.y));
			guiTexture3.transform.position=new Vector3(uiTutorialParameter.ShowingArea2RightTopPosition.x,uiTutorialParameter.ShowingArea2LeftDownPosition.y,guiTexture3.transform.position.z);
			guiTexture3.pixelInset=new Rect(0,0,Screen.width*(1-uiTutorialParameter.ShowingArea2RightTopPosition.x),Screen.height*(uiTutorialParameter.ShowingArea2RightTopPosition.y-uiTutorialParameter.ShowingArea2LeftDownPosition.y));
			guiTexture4.transform.position=new Vector3(0,uiTutorialParameter.ShowingArea1RightTopPosition.y,guiTexture4.transform.position.z);
			guiTexture4.pixelInset=new Rect(0,0,Screen.width,Screen.height*(uiTutorialParameter.ShowingArea2LeftDownPosition.y-uiTutorialParameter.ShowingArea1RightTopPosition.y));
			guiTexture5.transform.position=new Vector3(0,uiTutorialParameter.ShowingArea1LeftDownPosition.y,guiTexture5.transform.position.z);
			guiTexture5.pixelInset=new Rect(0,0,Screen.width*uiTutorialParameter.ShowingArea1LeftDownPosition.x,Screen.height*(uiTutorialParameter.ShowingArea1RightTopPosition.y-uiTutorialParameter.ShowingArea1LeftDownPosition.y));
			guiTexture6.transform.position=new Vector3(uiTutorialParameter.ShowingArea1RightTopPosition.x,uiTutorialParameter.ShowingArea1LeftDownPosition.y,guiTexture6.transform.position.z);
			guiTexture6.pixelInset=new Rect(0,0,Screen.width*(1-uiTutorialParameter.ShowingArea1RightTopPosition.x),Screen.height*(uiTutorialParameter.ShowingArea1RightTopPosition.y-uiTutorialParameter.ShowingArea1LeftDownPosition.y));
			guiTexture7.transform.position=new Vector3(0,0,guiTexture1.transform.position.z);
			guiTexture7.pixelInset=new Rect(0,0,Screen.width,Screen.height*uiTutorialParameter.ShowingArea1LeftDownPosition.y);
			break;
		case UITurialShowMode.ShowNullArea:
			// With no highlight, one full-screen panel dims everything and the other six are
			// hidden.
			guiTexture1.transform.position=new Vector3(0,0,guiTexture1.transform.position.z);
			guiTexture1.pixelInset=new Rect(0,0,Screen.width,Screen.height);
			guiTexture2.gameObject.active=false;
			guiTexture3.gameObject.active=false;
			guiTexture4.gameObject.active=false;
			guiTexture5.gameObject.active=false;
			guiTexture6.gameObject.active=false;
			guiTexture7.gameObject.active=false;
			break;
		}
		// Defers finger placement to the next Update.
		uiTutorialParameter.ReShowFingerShow=true;
		// The circle, blue frame and arrows are each moved to their position when their flag is
		// set, and deactivated otherwise.
		if (uiTutorialParameter.CircleShow)
		{
			objectCircle.transform.position=new Vector3(uiTutorialParameter.CirclePosition.x,uiTutorialParameter.CirclePosition.y,objectCircle.transform.position.z);
		}
		else
		{
			objectCircle.active=false;
		}
		if (uiTutorialParameter.BlueFrameShow)
		{
			objectBlueFrame.transform.position=new Vector3(uiTutorialParameter.BlueFrameLeftDownPosition.x,uiTutorialParameter.BlueFrameLeftDownPosition.y,objectBlueFrame.transform.position.z);
			// The frame object sits at the LD corner and its pixel inset spans to RT; for example
			// LD (0.1,0.1) and RT (0.3,0.2) on 800x600 give 160x60 pixels.
			guiTextureBlueFrame.pixelInset=new Rect(0,0,(uiTutorialParameter.BlueFrameRightTopPosition.x-uiTutorialParameter.BlueFrameLeftDownPosition.x)*Screen.width,(uiTutorialParameter.BlueFrameRightTopPosition.y-uiTutorialParameter.BlueFrameLeftDownPosition.y)*Screen.height);
		}
		else
		{
			objectBlueFrame.active=false;
		}
		if (uiTutorialParameter.ArrowCurveShow)
		{
			objectArrowCurve.transform.position=new Vector3(uiTutorialParameter.ArrowCurvePosition.x,uiTutorialParameter.ArrowCurvePosition.y,objectArrowCurve.transform.position.z);
		}
		else
		{
			objectArrowCurve.active=false;
		}
		if (uiTutorialParameter.ArrowStraightShow)
		{
			objectArrowStraight.transform.position=new Vector3(uiTutorialParameter.ArrowStraightPosition.x,uiTutorialParameter.ArrowStraightPosition.y,objectArrowStraight.transform.position.z);
		}
		else
		{
			objectArrowStraight.active=false;
		}
	}
	//判断是否有触控点击，并且触控位置是否在可以触发的范围内，如果是返回真，否则返回假
	public static bool TouchInArea(Vector2 position,UITurialJudgeWhichArea currentArea)
	{
		// Converts the chosen area's viewport corners to a pixel rect, so position must be in
		// screen pixels measured from the bottom-left corner.
		Rect currentAreaRect=new Rect();
		switch (currentArea)
		{
		case UITurialJudgeWhichArea.JudgeFirstArea:
			currentAreaRect=new Rect(uiTutorialParameter.ShowingArea1LeftDownPosition.x*Screen.width,
			uiTutorialParameter.ShowingArea1LeftDownPosition.y*Screen.height,
			(uiTutorialParameter.ShowingArea1RightTopPosition.x-uiTutorialParameter.ShowingArea1LeftDownPosition.x)*Screen.width,
			(uiTutorialParameter.ShowingArea1RightTopPosition.y-uiTutorialParameter.ShowingArea1LeftDownPosition.y)*Screen.height);
			break;
		case UITurialJudgeWhichArea.JudgeSecondArea:
			currentAreaRect=new Rect(uiTutorialParameter.ShowingArea2LeftDownPosition.x*Screen.width,
			uiTutorialParameter.ShowingArea2LeftDownPosition.y*Screen.height,
			(uiTutorialParameter.ShowingArea2RightTopPosition.x-uiTutorialParameter.ShowingArea2LeftDownPosition.x)*Screen.width,
			(uiTutorialParameter.ShowingArea2RightTopPosition.y-uiTutorialParameter.ShowingArea2LeftDownPosition.y)*Screen.height);
			break;
		}
		// Edges count as inside, so a touch exactly on the border returns true.
		if (position.x>=currentAreaRect.xMin&&position.x<=currentAreaRect.xMax&&position.y>=currentAreaRect.yMin&&position.y<=currentAreaRect.yMax)
		{
			return true;
		}
		return false;
	}
}
