/*
 * Turns a GUITexture into a touch button. An owner calls MyUpdate each frame; it reads one or two
 * touches from InputTouch and passes them to the single- or double-touch handler. Those handlers
 * move the button between Normal and Actived through SetState, which applies the look chosen by
 * buttonActivedType only on real transitions. A press that begins inside the texture's screen
 * rectangle and is released inside counts as a click; OnClicked then sends "<object
 * name>OnClicked" to receiveMessage after sendMessageWaitTime. Init captures the scaled starting
 * look and an ID once, and each public entry point calls it before changing anything.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// 按钮控件
/// 备注:Disable不应该被运行时改变状态。
/// </summary>
public class MyButtonLogicUpdate : MonoBehaviour
{
    #region 变量
    /// <summary>
    /// Selects how SetActived and SetNormal react: the texture, the scale, the color,
    /// MainGUITexture's scale, the Extend callbacks, an animation, or nothing.
    /// </summary>
    public ButtonActivedType buttonActivedType = ButtonActivedType.ChangeTexture;
    public GameObject MainGUITexture;
    /// <summary>
    /// Defaults to 0.1 seconds between a click and its message; it is treated as zero while
    /// Time.timeScale is below 0.01.
    /// </summary>
    public float sendMessageWaitTime = 0.1f;
    public Vector3 activedScale = new Vector3(0.01f,0.01f,0);
    public Color32 activedColor = new Color32(64,64,64,128);
    public Color32 normalColor = new Color32(128,128,128,128);
    public ButtonState buttonState = ButtonState.Normal;
    public ButtonSound buttonSound = ButtonSound.Button_Menu;
    private Texture normalTexture = null;
    public Texture activatedTexture = null;
    private Vector3 normalScale = Vector3.zero;
    public GameObject receiveMessage = null;
    /// <summary>
    /// Set true on a recognised click; this class clears it only when the state becomes Disable.
    /// </summary>
    public bool  isClick = false;
    /// <summary>
    /// True while the current press began on this button; it is needed for a release to count as a
    /// click.
    /// </summary>
    public bool isTouchEnter = false;//touch是否触摸进入区域内
    /// <summary>
    /// Enables DoubleTouchBehaviour for frames with exactly two touches.
    /// </summary>
    public bool isTwoTouch = false;
    
    public bool isPressSound  = true;//是否有点击音效
    
    private Rect normalPixelInset;
    /// <summary>
    /// Copied from normalPixelInset in Init, so the active state uses the same rectangle.
    /// </summary>
    private Rect activatedPixelInset;
    /// <summary>
    /// Makes Init run once, so the inset is never scaled twice and the ID never changes.
    /// </summary>
    private bool isInit = false;
    
    
    /// <summary>
    /// 激活方式,当buttonActivedType 是Extend时，该方法被调用，
    /// </summary>
    public delegate void NormalMethod(int thisID);
    /// <summary>
    /// Called with id on entering Normal when buttonActivedType is Extend; that mode changes
    /// nothing else.
    /// </summary>
    public NormalMethod normalMethod;
    
    /// <summary>
    /// 激活方式,当buttonActivedType 是Extend时，该方法被调用，
    /// </summary>
    public delegate void ActivedMethod(int thisID);
    public ActivedMethod activedMethod;
    /// <summary>
    /// 当变灰时，执行的方法
    /// </summary>
    public delegate void DisableMethod(int thisID);
    public DisableMethod disableMethod;
    
    //当变灰时，是否改变脸谱
    public bool isDisableChangeFace = false;
    public bool isIgnoreInput = false;
    
    //静态变量，ID计数器
    private static int idCount = 0;
    public int id;//自己的ID
    #endregion
    
    #region 函数
    void Awake()
    {
        // Initialises on load, so the inset is scaled and the normal texture is captured before
        // input arrives.
        Init();
    }
    /// <summary>
    /// Unity does not call this method itself, so the owner must call it once per frame. A Disabled
    /// button skips all input.
    /// </summary>
    public void MyUpdate()
    {
        if(buttonState == ButtonState.Disable)
            return;
        if(InputTouch.touchCount > 0) 
        {
            if(InputTouch.touchCount == 1)
            {
                TouchBehaviour(InputTouch.touchPhase1,InputTouch.touchPosition1);
            }
            else   //如果有两点触摸
            {
                // Exactly two touches are required, so with three or more nothing is handled that
                // frame.
                if(InputTouch.touchCount == 2 && isTwoTouch)
                    DoubleTouchBehaviour(InputTouch.touchPhase1,InputTouch.touchPosition1,InputTouch.touchPhase2,InputTouch.touchPosition2);
            }
        }
    }

    private void Init()
    {
        if(!isInit)
        {
            // Scaling comes first so that normalPixelInset stores the scaled rectangle.
            TextureScale();
            normalTexture = guiTexture.texture;
            normalPixelInset = guiTexture.pixelInset;
            activatedPixelInset = new Rect(normalPixelInset.x,normalPixelInset.y,normalPixelInset.width,normalPixelInset.height);
            id = idCount++;
            isInit = true;
        }
    }
    /// <summary>
    /// TextureScale 最好在(0,0)，（640，0），（0,480),（640,480）四个角执行
    /// </summary>
    private void TextureScale()
    {
        // Each part of the inset is multiplied by GlobalDefine.screenScale; for example, (10, 20,
        // 100, 50) with a scale of (2, 1.5) gives (20, 30, 200, 75).
        GlobalDefine.init();
        float x = guiTexture.pixelInset.x*GlobalDefine.screenScale.x;
        float y = guiTexture.pixelInset.y*GlobalDefine.screenScale.y;
        float w = guiTexture.pixelInset.width*GlobalDefine.screenScale.x;
        float h = guiTexture.pixelInset.height*GlobalDefine.screenScale.y;
        guiTexture.pixelInset = new Rect(x,y,w,h);

    }

    public void Show()
    {
        gameObject.SetActiveRecursively(true);
        Init();
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    public void ChangeMainTexture(Texture texture)
    {
        // Init runs first so that its one-time texture capture cannot later overwrite the texture
        // set here.
        Init();
        normalTexture = texture;
        guiTexture.texture = normalTexture;
    }
    public void ChangeActivatedTexture(Texture texture)
    {
        Init();
        activatedTexture = texture;
    }

    /// <summary>
    /// Acts only when the state really changes, so each enter-state callback fires once per
    /// transition.
    /// </summary>
    public void SetState(ButtonState newState)
    {
        Init();
        if(buttonState != newState)
        {
            buttonState = newState;
            switch(buttonState)
            {
            case ButtonState.Normal:
                SetNormal();
                break;
            case ButtonState.Actived:
                SetActived();
                break;
            case ButtonState.Disable:
                SetDisable();
                // Disabling also drops a pending click flag.
                isClick = false;
                break;
            }
        }
    }
    /// <summary>
    /// Extend and ChangeMainGUITexture return early. The remaining modes, after the animation is
    /// stopped in Animated mode, reset texture, scale, color and inset together.
    /// </summary>
    private void SetNormal()
    {
        if(buttonActivedType ==ButtonActivedType.None)
            return;
        if(buttonActivedType == ButtonActivedType.Extend)
        {
            if(normalMethod!=null)
                normalMethod(id);
            return;
        }
        if(buttonActivedType == ButtonActivedType.ChangeMainGUITexture)
        {
            if(MainGUITexture!=null)
                MainGUITexture.transform.localScale = normalScale;
            return;
        }
        if(buttonActivedType ==ButtonActivedType.Animated)
        {
            animation.Stop();
        }
        guiTexture.texture = normalTexture;
        transform.localScale = normalScale;
        guiTexture.color =normalColor;
        guiTexture.pixelInset = normalPixelInset;
    }
    /// <summary>
    /// Modes that break out of the switch also apply activatedPixelInset, while None, Extend and
    /// Animated return before that step.
    /// </summary>
    private void SetActived()
    {
        switch(buttonActivedType)
        {
        case ButtonActivedType.None:
            return ;
        case ButtonActivedType.ChangeTexture:
            guiTexture.texture = activatedTexture;
            break;
        case ButtonActivedType.ChangeScale:
            transform.localScale = activedScale;
            break;
        case ButtonActivedType.ChangeColor:
            guiTexture.color = activedColor;
            break;
        case ButtonActivedType.ChangeMainGUITexture:
            if(MainGUITexture!=null)    
                MainGUITexture.transform.localScale = activedScale;
            break;
        case ButtonActivedType.Extend:
            if(activedMethod!=null)
                activedMethod(id);
            return;
        case ButtonActivedType.Animated:
            if(animation)
                animation.Play();
            return ;
        }
        guiTexture.pixelInset = activatedPixelInset;
    }
    /// <summary>
    /// Only Extend and ChangeTexture react; ChangeTexture swaps to activatedTexture only when
    /// isDisableChangeFace is set.
    /// </summary>
    private void SetDisable()
    {
        if(buttonActivedType ==ButtonActivedType.Extend)
        {
            if(disableMethod!=null)
                disableMethod(id);
            return ;
        }
        else if(buttonActivedType == ButtonActivedType.ChangeTexture)
        {
            if(isDisableChangeFace)
                guiTexture.texture = activatedTexture;
        }
        else if(buttonActivedType == ButtonActivedType.ChangeScale)
        {
            
        }
        else if(buttonActivedType == ButtonActivedType.ChangeColor)
        {
                    
        }
    }
    /// <summary>
    /// Handles one phase per call: Began inside starts a press, Moved or Stationary outside returns
    /// the look to Normal, and Ended or Canceled inside during a live press clicks.
    /// </summary>
    private void TouchBehaviour(TouchPhase touchphase,Vector3 touchposition)
    {
        if(touchphase == TouchPhase.Began&&IsPosIn(touchposition,gameObject))
        {
            SetState(ButtonState.Actived);
            isTouchEnter = true;
        }
        if(touchphase == TouchPhase.Moved||touchphase == TouchPhase.Stationary)
        {
            // This branch does not clear isTouchEnter, so a press that slides out and back in
            // stays drawn Normal but still clicks if it is lifted inside.
            if(!(isTouchEnter&&IsPosIn(touchposition,gameObject)))//离开该区域或触摸不是从该区域开始的，回到正常状态
                SetState(ButtonState.Normal);
        }
        if(touchphase == TouchPhase.Ended ||touchphase == TouchPhase.Canceled)
        {
            if(isTouchEnter&&IsPosIn(touchposition,gameObject))//当触摸进入该区域，且出发点确实在该区域内才有效
            {
                isClick = true;//触摸产生效果
                OnClicked();
            }
            SetState(ButtonState.Normal);
            isTouchEnter = false;
        }
    }
    
    /// <summary>
    /// Reacts to the phase pair of two touches: a touch that begins inside starts a press, the
    /// press lasts while a touch that is still down stays inside, and a touch ending inside during
    /// a live press clicks. Canceled phases match no branch and change nothing.
    /// </summary>
    private void DoubleTouchBehaviour(TouchPhase touch1phase, Vector3 touch1position,TouchPhase touch2phase,Vector3 touch2position)
    {
        
        if(touch1phase==TouchPhase.Began)
        {
            if(touch2phase == TouchPhase.Began)//两点都是刚开始
            {
                if(IsPosIn(touch1position,gameObject) || IsPosIn(touch2position,gameObject))//只要一个点在这个按钮的安全区里
                {
                    SetState(ButtonState.Actived);
                    isTouchEnter = true;
                }
            }
            else if(touch2phase == TouchPhase.Moved||touch2phase == TouchPhase.Stationary)
            {
                // Touch 2 was already down, so the press lasts only while touch 2 stays inside.
                if(isTouchEnter)
                {
                    if(IsPosIn(touch2position,gameObject))//后元素一直在该按钮的安全区里
                        return;
                    else 
                    {
                        isTouchEnter = false;
                        SetState(ButtonState.Normal);
                    }
                }
                else 
                {
                    // With no live press, a touch 1 landing inside starts one.
                    if(IsPosIn(touch1position,gameObject) ) //因为之前已经touch1这个元素满足了在touch1的条件
                    {
                        SetState(ButtonState.Actived);
                        isTouchEnter = true ;
                    }
                }
            }
            else if(touch2phase == TouchPhase.Ended)
            {
                // Touch 2 lifting inside clicks, and the press ends either way.
                if(isTouchEnter)
                {
                    if(IsPosIn(touch2position,gameObject)&&isTouchEnter)
                    {
                        isClick = true;
                        OnClicked();
                    }
                    SetState(ButtonState.Normal);
                    isTouchEnter = false;
                }
                else 
                {
                    if(IsPosIn(touch1position,gameObject) ) //因为之前已经touch1这个元素满足了在touch1的条件
                    {
                        SetState(ButtonState.Actived);
                        isTouchEnter = true ;
                    }
                }
            }
        }
        else if(touch1phase==TouchPhase.Moved||touch1phase == TouchPhase.Stationary)
        {
            // Touch 2 began while touch 1 continues: a live press survives while touch 1 is
            // inside, and otherwise a touch 2 landing inside starts one.
            if(touch2phase == TouchPhase.Began)
            {
                if(isTouchEnter)
                {
                    if(IsPosIn(touch1position,gameObject) )
                        return;
                    SetState(ButtonState.Normal);
                    isTouchEnter = false;
                }else
                {
                    if(IsPosIn(touch2position,gameObject) )
                    {
                        SetState(ButtonState.Actived);
                        isTouchEnter = true ;
                    }
                }
            }
            else if(touch2phase == TouchPhase.Moved||touch2phase == TouchPhase.Stationary)
            {
                // The press is kept while either finger stays inside.
                if(isTouchEnter){
                    if(!(IsPosIn(touch1position,gameObject)||IsPosIn(touch2position,gameObject)))//只要有一个点在里面就保持激活状态
                    {
                        isTouchEnter=false;
                        SetState(ButtonState.Normal);
                    }
                }
            }
            else if(touch2phase == TouchPhase.Ended)
            {
                // Touch 2 lifted: it clicks if inside; if it lifted outside, the press continues
                // while touch 1 is inside.
                if(isTouchEnter)
                {
                    if(IsPosIn(touch2position,gameObject)){
                        isClick = true;
                        OnClicked();
                        SetState(ButtonState.Normal);
                        isTouchEnter = false;
                    }
                    else if(!IsPosIn(touch1position,gameObject))
                    {
                        isTouchEnter = false;
                        SetState(ButtonState.Normal);
                    }
                }
            }
        }
        else if(touch1phase == TouchPhase.Ended)
        {
            // Touch 1 lifted as touch 2 began: a live press clicks if touch 1 was inside, and with
            // no press a touch 2 inside starts one.
            if(touch2phase == TouchPhase.Began)
            {
                if(isTouchEnter){
                    if(IsPosIn(touch1position,gameObject))
                    {
                        isClick = true;
                        OnClicked();
                        SetState(ButtonState.Normal);
                        isTouchEnter = false;
                    }else 
                    {
                        SetState(ButtonState.Normal);
                    }
                }
                else 
                {
                    if(IsPosIn(touch2position,gameObject) )
                    {
                        SetState(ButtonState.Actived);
                        isTouchEnter = true ;
                    }
                }
            }
            else if(touch2phase == TouchPhase.Moved||touch2phase == TouchPhase.Stationary)
            {
                // Touch 1 lifted while touch 2 continues: it clicks if touch 1 was inside, the
                // press is kept if only touch 2 is inside, and it ends if neither is inside.
                if(isTouchEnter)
                {
                    if(IsPosIn(touch1position,gameObject))
                    {
                        isClick = true;
                        OnClicked();
                        SetState(ButtonState.Normal);
                        isTouchEnter = false;
                    }
                    else if(IsPosIn(touch2position,gameObject))
                    {
                        
                    }else
                    {
                        isTouchEnter = false;
                        SetState(ButtonState.Normal);
                    }
                }
            }
            else if(touch2phase == TouchPhase.Ended) {
                // Both touches lifted together, which gives a single click if either was inside.
                if(isTouchEnter)
                {
                    if(IsPosIn(touch1position,gameObject)||IsPosIn(touch2position,gameObject))
                    {
                        isClick = true;                    
                        OnClicked();
                        SetState(ButtonState.Normal);
                        isTouchEnter = false;
                    } 
                    else 
                    {
                        isTouchEnter = false;
                        SetState(ButtonState.Normal);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Mouse version for the left button. GetMouseButton is also true on the press frame, and
    /// because isTouchEnter stays set while the cursor is outside, returning before release makes
    /// the button active again and still clicks.
    /// </summary>
    private void UpdateWindowsInput()
    {
        if(Input.GetMouseButtonDown(0)&& IsPosIn(Input.mousePosition,gameObject))
        {
            SetState(ButtonState.Actived);
            isTouchEnter = true;
        }
        if(Input.GetMouseButton(0))
        {
            if(isTouchEnter&&IsPosIn(Input.mousePosition,gameObject))
                SetState(ButtonState.Actived);
            else 
                SetState(ButtonState.Normal);
        }
        if(Input.GetMouseButtonUp(0))
        {
            if(isTouchEnter&&IsPosIn(Input.mousePosition,gameObject))
            {
                isClick = true ;//触摸产生效果
                OnClicked();
            }
            SetState(ButtonState.Normal );
            isTouchEnter = false ;
        }
    }
    
    private void OnClicked()
    {
        // Without receiveMessage, a click only sets isClick.
        if(receiveMessage!=null)
        {
            StartCoroutine(WaitSendMessage(sendMessageWaitTime));
        }
    }
    
    IEnumerator WaitSendMessage(float waitTime)
    {
        // WaitForSeconds runs on scaled time and would not finish while the game is paused, so the
        // message is sent without waiting.
        if(Time.timeScale<0.01f)
        {
            waitTime =0;
        }
        yield return new WaitForSeconds(waitTime);
        // A button named "Play" would call PlayOnClicked with no argument; DontRequireReceiver
        // means a missing handler raises no error.
        string functionName = gameObject.name+"OnClicked";
        receiveMessage.SendMessage(functionName,null,SendMessageOptions.DontRequireReceiver);
    }
    private bool IsPosIn(Vector2 pos, GameObject mArea)
    {
        // Strict comparisons put points on an edge outside; a Vector3 argument loses z when it is
        // converted to Vector2.
        if ((pos.x > mArea.guiTexture.GetScreenRect().xMin && pos.x < mArea.guiTexture.GetScreenRect().xMax) &&
            (pos.y > mArea.guiTexture.GetScreenRect().yMin && pos.y < mArea.guiTexture.GetScreenRect().yMax))
        {
            return true ;
        }
        else 
        {
            return false;
        }
    }
    #endregion
}
