/*
 * Shows and hides one training card's children depending on whether its main texture lies inside
 * the normalized 0 to 1 viewport, so cards scrolled out of view stop drawing. Start caches the
 * texture's pixel size as a fraction of the screen or of the render camera, and Update compares
 * that extent against the card's position every frame.
 */
using UnityEngine;

public class UI_Store_TrainingItem : MonoBehaviour {

	public MyButton bt_Buy;
	public GameObject objectEmptyObject;
	
	public GUIText guiTextCapacityName;
	public GUIText guiTextCapacityADD;
	public GUIText guiTextCost;
	
	public GUITexture capacityBackground;
	public GUITexture capacityType;
	public GUITexture guiBackForMIRIZO;
	
	public GUITexture mainChildTexture;
	public Camera renderCamera;
	
	Vector2 relativeWidthHeight;
	
	void Start(){
		if (mainChildTexture == null) {
			mainChildTexture = guiTexture;	
		}
		
		if (mainChildTexture == null) {
			Debug.LogError("add guitexture to "+name);	
			return;
		}
		
		if (mainChildTexture.pixelInset.width<0||mainChildTexture.pixelInset.height<0)
		{
			Debug.LogWarning(mainChildTexture.name+ "'s  pixelInset.width or height could't < 0");	
		}
		
		if (renderCamera == null) {
			// Converts the pixel inset into viewport units; for example, an inset 200 pixels wide
			// on an 800-pixel camera gives 0.25.
			relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width/Screen.width,mainChildTexture.pixelInset.height/Screen.height);	
		}
		else {
			relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width/renderCamera.pixelWidth,mainChildTexture.pixelInset.height/renderCamera.pixelHeight);	
		}
	}
	
	void Update(){
		
		if (isInScreen()) {
			if (!objectEmptyObject.active) {
				ShowGameObject();
			}
		}else {
			if (objectEmptyObject.active) {
				HideGameObject();	
			}
		}
	}
	
	public void ShowGameObject(){
		gameObject.SetActiveRecursively(true);		// active mainobject
	}
	
	public void HideGameObject(){
		gameObject.SetActiveRecursively(false);		// active mainobject
		// The root is turned back on after the recursive deactivation so that Update keeps running
		// and can show the card again when it scrolls back into view.
		gameObject.active=true;
	}

	private bool isInScreen(){

		float halfWidth = mainChildTexture.transform.localScale.x*0.5f;
		float halfHeight = mainChildTexture.transform.localScale.y*0.5f;
		
		
		// The card is off the right or top edge when its near side, position minus half the scale,
		// lies past 1.
		if (mainChildTexture.transform.position.x - halfWidth > 1 ||  mainChildTexture.transform.position.y - halfHeight > 1) 
		{
			return false;	
		}
		// The card is off the left or bottom edge when its far side, position plus cached size
		// plus half the scale, lies below 0.
		if (mainChildTexture.transform.position.x+relativeWidthHeight.x + halfWidth < 0 || mainChildTexture.transform.position.y + relativeWidthHeight.y + halfHeight < 0) {
			return false;
		}
		
		return true;
		
	}
}
