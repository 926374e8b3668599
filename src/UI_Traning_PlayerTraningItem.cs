/*
 * Keeps a list entry from doing per-object work while it is off screen. Start measures the entry's
 * texture as a fraction of the view. Update tests each frame whether that box overlaps the 0..1
 * viewport and switches the entry's children on or off. The active state of objectEmptyObject
 * records which of the two states the entry is in.
 */
using UnityEngine;

public class UI_Traning_PlayerTraningItem : MonoBehaviour
{
    /**
         * 球队详细信息中用到的按钮
         */
    public MyButton bt_Choose;
    /**
     * 球队详细信息中事件用的Empty
     */
    public GameObject objectEmptyObject;
    /**
     * 球队详细信息中用到的国家的背景
     */
    public GUITexture backgroundForMIRIZO;
    /**
     * 球队详细信息中能力值得名称
     */
    public GUIText capacityName;
    /**
         * 球队详细信息中同样球队中现有的人数
         */
    public GUIText capacityAddStr;
    /**
     * 球队中显示ALL的FONT
     */
    public GUIText capacityRemainStr;
    public GameObject capacityRemainBack;
    /**
     *球队详细信息中同样球队中现有的人数
     * 默认是显示1的
     */
    public int capacityRemainNumber;
    /**
        *球队详细信息中我有的球员的能力值
        */
    public int capacityIndex;
    /**
     * 球队详细信息中能力值背景
     */
    public GUITexture capacityBackGround;
    /**
	 * 主GUITexture
	 * 在Inspector窗口中如果为空则自动赋值为GameObject自身的guiTexture
     * 主GUITexture可以为null
     * 
	 */
    public GUITexture mainChildTexture;
    /**
     * 如果不为空，则需要指定渲染mainChildTexture的摄像机，因为如果作为子UI，mainChildTexture的位置可能不是在pixel的位置。
     * 如果为空，则直接使用当前屏幕的长宽。
     */
    public Camera renderCamera;
    /**
     * 记录一个pixel的长宽
     */
    Vector2 relativeWidthHeight; 

	// Use this for initialization
	void Start ()
    {
        if (mainChildTexture == null)
        {
            mainChildTexture = guiTexture;
        }
        if (mainChildTexture == null)
        {
            Debug.LogError("add guitexture to " + gameObject.name);
            return;
        }
        if (mainChildTexture.pixelInset.width < 0 || mainChildTexture.pixelInset.height < 0)
        {
            Debug.LogWarning(mainChildTexture.name + "'s  pixelInset.width or height could't < 0");
        }
        if (renderCamera == null)
        {
            // Pixel size becomes a viewport fraction: a 200 px wide inset on an 800 px screen
            // gives 0.25.
            relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width / (float)Screen.width, mainChildTexture.pixelInset.height / (float)Screen.height);
        }
        else
        {
            // Same ratio, taken against the camera's pixel size, for entries drawn by a separate
            // UI camera.
            relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width / (float)renderCamera.pixelWidth, mainChildTexture.pixelInset.height / (float)renderCamera.pixelHeight);
        }
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (isInScreen())
        {
            if (!objectEmptyObject.active)
            {
                ShowGameObject();
            }
        }
        else
        {
            if (objectEmptyObject.active)
            {
                HideGameObject();
            }
        }
	}

	public void ShowGameObject ()
	{
        gameObject.SetActiveRecursively(true);
        // SetActiveRecursively turns every child on, so the remaining-count badge and its back are
        // switched off again when the number is one or less.
        if (capacityRemainNumber <= 1)
        {
            capacityRemainBack.active = false;
            capacityRemainStr.gameObject.active = false;
        }
	}
	public void HideGameObject ()
	{
        gameObject.SetActiveRecursively(false);
        // The root is re-enabled after the recursive hide so Update keeps running and can show the
        // entry again once it scrolls back into view.
        gameObject.active = true;
	}
    bool isInScreen()
    {
        // Position and scale are in viewport units. The box runs from position minus half the
        // scale to position plus the relative inset plus half the scale.
        float halfWidth = mainChildTexture.transform.localScale.x * 0.5f;
        float halfHeight = mainChildTexture.transform.localScale.y * 0.5f;
        if (mainChildTexture.transform.position.x - halfWidth > 1 ||
            mainChildTexture.transform.position.y - halfHeight > 1)
        {
            return false;
        }
        // Example: x = -0.4, half width 0.05 and relative width 0.25 give -0.1, so the entry lies
        // wholly left of the screen and this returns false.
        if (mainChildTexture.transform.position.x + relativeWidthHeight.x + halfWidth < 0 ||
            mainChildTexture.transform.position.y + relativeWidthHeight.y + halfHeight < 0)
        {
            return false;
        }
        return true;
    }
}
