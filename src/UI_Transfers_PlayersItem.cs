/*
 * Shows one row of the transfer player list: position, name, score and a price. The price is
 * money, points or both, depending on buyType. Text comes in a light or dark variant depending on
 * whether the row is selected. Start measures the texture's size as a fraction of the screen or
 * render camera. Each frame, Update uses that size to test whether the row overlaps the 0..1
 * range, hides rows that scroll out and redraws returning rows with their stored selection state.
 */
using UnityEngine;

public class UI_Transfers_PlayersItem : MonoBehaviour
{
    public MyButton bt_Choose;                         //必要的button
    public GUITexture guiPlayerColor;              //球员站位色彩
    public GUITexture guiPlayerGradeBack;              //球员评级底色
    public GUITexture guiPLayerGrayBack;               //球员灰色底色
    public GUITexture backgroundForMIRIZO;                //IJC需求的背景
    public GUIText textPlayerStand_White;          //站位
    public GUIText textPlayerName_White;           //姓名
    public GUIText textPlayerScore_White;          //评分
    public GUIText textPlayerStand_Black;          //站位
    public GUIText textPlayerName_Black;           //姓名
    public GUIText textPlayerScore_Black;          //评分
    public GameObject objectBackground;  //背景显示信息
    public GameObject objectButtonChoosed;  //选择时显示按钮
    /// <summary>
    /// Read by ShowGameObject; when false, the gray background child is switched off after
    /// everything has been activated.
    /// </summary>
    public bool showBackground; //是否显示背景图
    public GameObject objectEmptyObject;    //父显示
    public int money;
    public int points;
    /// <summary>
    /// A value of 0 shows only the middle money price, 1 only the middle point price, and 2 the
    /// left money and right point prices together; any other value leaves all four price groups
    /// active.
    /// </summary>
    public int buyType;
    //buyType显示的信息
    public GameObject objectLeftMoney;
    public GUIText objectLeftMoney_textPlayerMoney_White;
    public GUIText objectLeftMoney_textPlayerMoney_Black;
    public GameObject objectRightPoint;
    public GUIText objectRightPoint_textPlayerMoney_White;
    public GUIText objectRightPoint_textPlayerMoney_Black;
    public GameObject objectMiddleMoney;
    public GUIText objectMiddleMoney_textPlayerMoney_White;
    public GUIText objectMiddleMoney_textPlayerMoney_Black;
    public GameObject objectMiddlePoint;
    public GUIText objectMiddlePoint_textPlayerMoney_White;
    public GUIText objectMiddlePoint_textPlayerMoney_Black;

    public int score;
    //球员ID
    public int ID;
    //球员评级信息
    public int grade;

    //The child texture that in the item for compute the in rect 
    public GUITexture mainChildTexture;
    public Camera renderCamera;//Judge In camera

    /// <summary>
    /// The pixelInset size divided by the screen or camera pixel size; for example, a
    /// 200-pixel-wide inset on an 800-pixel camera gives 0.25. isInScreen uses it as the texture's
    /// extent in viewport units.
    /// </summary>
    private Vector2 relativeWidthHeight;
    
    //choosed
    private bool choosed;
  
    void Start()
    {
        // Falls back to this object's own GUITexture; if there is none, the method returns early
        // and relativeWidthHeight stays zero.
        if (mainChildTexture == null)
            mainChildTexture = guiTexture;
        if (mainChildTexture == null)
        {
            Debug.LogError("add guitexture to " + name);
            return;
        }
        if (mainChildTexture.pixelInset.width < 0 || mainChildTexture.pixelInset.height < 0)
        {
            Debug.LogWarning(mainChildTexture.name + "'s  pixelInset.width or height could't < 0");
        }

        // With no camera assigned, the extent is measured against the full screen; otherwise it is
        // measured against the camera's pixel size, which is smaller when the camera draws into a
        // sub-rectangle.
        if (renderCamera == null)
        {
            relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width / (float)Screen.width,
                                              mainChildTexture.pixelInset.height / (float)Screen.height);
        }
        else
        {
            relativeWidthHeight = new Vector2(mainChildTexture.pixelInset.width / (float)renderCamera.pixelWidth,
                                              mainChildTexture.pixelInset.height / (float)renderCamera.pixelHeight);
        }
    }

    void Update()
    {
        if (isInScreen())
        {
            // Checking active first means ShowGameObject runs only on the frame a row comes back
            // into view, not on every frame, and it reapplies the stored choosed state.
            if (objectEmptyObject.active == false)
            {
                ShowGameObject(choosed);
            }
        }
        else
        {
            if (objectEmptyObject.active == true)
            {
                HideGameObject();
            }
        }
    }

    /// <summary>
    /// 显示当前整个对象信息
    /// </summary>
    /// <param name="_choosed"> 是否显示按钮状态 </param>
    public void ShowGameObject(bool _choosed)
    {
        // Everything is switched on first, and the code below only switches pieces off, so what
        // shows is whatever is left active after these deactivations.
        gameObject.SetActiveRecursively(true);
        choosed = _choosed;
        switch (buyType)
        {
            case 0:
                objectLeftMoney.SetActiveRecursively(false);
                objectRightPoint.SetActiveRecursively(false);
                objectMiddleMoney.SetActiveRecursively(true);
                objectMiddlePoint.SetActiveRecursively(false);
                if (choosed)
                {
                    objectMiddleMoney_textPlayerMoney_White.gameObject.active = false;
                }
                else
                {
                    objectMiddleMoney_textPlayerMoney_Black.gameObject.active = false;
                }
                break;
            case 1:
                objectLeftMoney.SetActiveRecursively(false);
                objectRightPoint.SetActiveRecursively(false);
                objectMiddleMoney.SetActiveRecursively(false);
                objectMiddlePoint.SetActiveRecursively(true);
                if (choosed)
                {
                    objectMiddlePoint_textPlayerMoney_White.gameObject.active = false;
                }
                else
                {
                    objectMiddlePoint_textPlayerMoney_Black.gameObject.active = false;
                }
                break;
            case 2:
                objectLeftMoney.SetActiveRecursively(true);
                objectRightPoint.SetActiveRecursively(true);
                objectMiddleMoney.SetActiveRecursively(false);
                objectMiddlePoint.SetActiveRecursively(false);
                if (choosed)
                {
                    objectLeftMoney_textPlayerMoney_White.gameObject.active = false;
                    objectRightPoint_textPlayerMoney_White.gameObject.active = false;
                }
                else
                {
                    objectLeftMoney_textPlayerMoney_Black.gameObject.active = false;
                    objectRightPoint_textPlayerMoney_Black.gameObject.active = false;
                }
                break;
        }

        // A selected row keeps the black stand, name and score texts plus the chosen-button
        // overlay; an unselected row keeps the white set instead. The price texts above follow the
        // same rule.
        if (choosed)
        {
            objectButtonChoosed.active = true;
            textPlayerStand_White.gameObject.active=false;
            textPlayerName_White.gameObject.active=false;
            textPlayerScore_White.gameObject.active=false;
        }
        else
        {
            objectButtonChoosed.active = false;
            textPlayerStand_Black.gameObject.active=false;
            textPlayerName_Black.gameObject.active=false;
            textPlayerScore_Black.gameObject.active=false;
        }
        if (showBackground == false)
        {
            guiPLayerGrayBack.gameObject.active = false;
        }
    }


	  /// <summary>
	/// Hides the game object.
	/// 因为需要RayCast计算，所以不能关闭物体的Active
	/// </summary>
	public void HideGameObject()
    {
        //不可以关掉Active，因为RayCast需要对象这保留Active
        gameObject.SetActiveRecursively(false);
        // Turns off every child and then switches only the root back on, so Update keeps running
        // on this object and can bring the row back when it scrolls into view.
        gameObject.active = true;
    }

    /// <summary>
    /// Determines whether this instance is in screen.
    /// </summary>
    /// <returns>
    /// <c>true</c> if this instance is in screen; otherwise, <c>false</c>.
    /// </returns>
    bool isInScreen()
    {
        // Treats transform.position as the texture's viewport position and localScale as extra
        // size. For example, position.x 1.1 with localScale.x 0 gives a left edge of 1.1 > 1.0, so
        // the row counts as off screen. The right/top test also adds the pixel-inset extent.
        float halfWidth;
        float halfHeight;
        halfWidth = mainChildTexture.transform.localScale.x * 0.5f;
        halfHeight = mainChildTexture.transform.localScale.y * 0.5f;
        //Left-down must in the screen
        if ((mainChildTexture.transform.position.x - halfWidth > 1.0f)
            || (mainChildTexture.transform.position.y - halfHeight > 1.0f))
        {
            return false;
        }
        //right-up must in the screen
        if ((mainChildTexture.transform.position.x + relativeWidthHeight.x + halfWidth < 0.0f)
            || (mainChildTexture.transform.position.y + relativeWidthHeight.y + halfHeight < 0.0f))
        {
            return false;
        }
        return true;
    }
}
