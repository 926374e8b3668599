/*
 * Turns a GUITexture into a touch button that also measures how long a press lasts and reports
 * that time. An owner calls MyUpdate each frame; it reads one or two touches from InputTouch and
 * passes them to the single- or double-touch handler. Those handlers move the button between
 * states through SetState, which applies the look chosen by buttonActivedType. A press that begins
 * inside the texture's screen rectangle and is released inside counts as a click, and OnClicked
 * then sends "<object name>OnClicked" with touchTime to receiveMessage after a delay. When
 * isCalTime is set, uiDoubleTouch is told when a press starts, while it continues, and when the
 * button returns to Normal.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// 有触摸时间的按钮控件
/// 备注:Disable不应该被运行时改变状态。
/// </summary>
public class MyButtonForCalTime : MonoBehaviour
{
    
    #region 变量
    /// <summary>
    /// Selects how SetActived and SetNormal change the look: the texture, the scale, the color,
    /// another object's scale, the Extend callbacks, an animation, or nothing at all.
    /// </summary>
    public ButtonActivedType buttonActivedType = ButtonActivedType.ChangeTexture;
    public GameObject MainGUITexture;
    /// <summary>
    /// Seconds that WaitSendMessage waits between a click and its message; it is treated as zero
    /// while Time.timeScale is below 0.01.
    /// </summary>
    public float sendMessageWaitTime;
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
    /// Used only when isCalTime is true, and it must then be assigned, because every call on it is
    /// made without a null check.
    /// </summary>
    public UI_DoubleTouch uiDoubleTouch;//双触摸处理
    public bool isCalTime = false;//是否计算触摸时间，若计算则启用uiDoubleTouch
    /// <summary>
    /// Reset to 0 when a press starts on this button and increased by SoccerPitchData.updateTime on
    /// every MyUpdate call that sees a touch; it is also the value sent with the click message.
    /// </summary>
    public float touchTime;//触摸计时
    
    
    /// <summary>
    /// Set true when a click is recognised; this class clears it only when the state becomes
    /// Disable.
    /// </summary>
    public bool  isClick = false;
    /// <summary>
    /// True while the current press began on this button; a release counts as a click only while
    /// this flag is still true.
    /// </summary>
    public bool isTouchEnter = false;//touch是否触摸进入区域内
    /// <summary>
    /// Enables DoubleTouchBehaviour; when false, frames with two or more touches are ignored
    /// entirely.
    /// </summary>
    public bool isTwoTouch = false;
    
    public bool isPressSound  = true;//是否有点击音效
    
    private Rect normalPixelInset;
    /// <summary>
    /// Copied from normalPixelInset in Init, so the active state uses the same rectangle as the
    /// normal one.
    /// </summary>
    private Rect activatedPixelInset;
    /// <summary>
    /// Guards Init so that scaling and ID assignment happen once; running TextureScale twice would
    /// scale the inset twice.
    /// </summary>
    private bool isInit = false;
    
    
    
    /// <summary>
    /// 激活方式,当buttonActivedType 是Extend时，该方法被调用，
    /// </summary>
    public delegate void NormalMethod(int thisID);
    /// <summary>
    /// Called with id on entering Normal when buttonActivedType is Extend; in that mode no other
    /// look change happens.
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
        // Runs Init as soon as the component loads, so the inset is scaled and the normal texture
        // is captured before any input arrives.
        Init();
    }
    /// <summary>
    /// Unity does not call this method by itself, so whatever drives the button must call it once
    /// per frame. A Disabled button ignores all input.
    /// </summary>
    public void MyUpdate()
    {
        if(buttonState == ButtonState.Disable)
            return;
        // When IsTVModeGame is true, the whole touch block below is skipped and the button does
        // not react to touches.
        if(!AndroidUnityInteract.IsTVModeGame)
        if(InputTouch.touchCount > 0) 
        {
            //计时控制
            if(isCalTime)
            {
                // The report uses the time from before this frame's increment, so the first report
                // after a press starts passes 0.
                if(isTouchEnter)
                {
                    uiDoubleTouch.ButtonAContinueTouched(touchTime);
                }
                // Keeps growing while any finger is down, even one that is not on this button;
                // only the reset when a press starts here makes it measure this press.
                touchTime+=SoccerPitchData.updateTime;
            }
            if(InputTouch.touchCount == 1)
            {
                TouchBehaviour(InputTouch.touchPhase1,InputTouch.touchPosition1);
            }
            else   //如果有两点触摸
            {
				// Three or more touches also land here, and only the first two are looked at.
				if(InputTouch.touchCount >= 2 && isTwoTouch)
                    DoubleTouchBehaviour(InputTouch.touchPhase1,InputTouch.touchPosition1,InputTouch.touchPhase2,InputTouch.touchPosition2);
            }
        }
    }

    private void Init()
    {
        if(!isInit)
        {
            // Must run before the inset is captured, so that normalPixelInset holds the scaled
            // rectangle.
            TextureScale();
            normalTexture = guiTexture.texture;
            normalPixelInset = guiTexture.pixelInset;
            activatedPixelInset = new Rect(normalPixelInset.x,normalPixelInset.y,normalPixelInset.width,normalPixelInset.height);
            // Post-increment: the first button to initialise gets 0, the next gets 1, and so on.
            id = idCount++;
            isInit = true;
        }
    }
    /// <summary>
    /// TextureScale 最好在(0,0)，（640，0），（0,480),（640,480）四个角执行
    /// </summary>
    private void TextureScale()
    {
        // Multiplies position and size by GlobalDefine.screenScale; for example, an inset of (10,
        // 20, 100, 50) with a scale of (2, 1.5) becomes (20, 30, 200, 75).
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
        // Init does nothing after its first run, so calling it here is harmless once Awake has
        // run.
        Init();
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    public void ChangeMainTexture(Texture texture)
    {
        // Init runs first so that its one-time capture of guiTexture.texture cannot later replace
        // the texture set here.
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
    /// Applies a look change only on a real transition; setting the current state again does
    /// nothing, so callbacks and uiDoubleTouch notices fire once per change.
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
                // Every return to Normal, whether by a click, a release or leaving the area, ends
                // the timed press for uiDoubleTouch.
                if(isCalTime)
                {
                    uiDoubleTouch.ButtonAFinishedTouched();
                }
                SetNormal();
                break;
            case ButtonState.Actived:
                SetActived();
                break;
            case ButtonState.Disable:
                SetDisable();
                // Disabling drops any pending click flag.
                isClick = false;
                break;
            }
        }
    }
    /// <summary>
    /// Extend and ChangeMainGUITexture return early and leave this object's look alone. For the
    /// other modes, after the animation is stopped in Animated mode, texture, scale, color and
    /// inset are all reset at once, whichever one SetActived changed.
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
    /// Each mode changes only its own property. Modes that break out of the switch then apply
    /// activatedPixelInset, while None, Extend and Animated return before that step.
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
    /// Only Extend and ChangeTexture act on disable; ChangeTexture shows activatedTexture as the
    /// greyed face only when isDisableChangeFace is set.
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
    /// Handles one phase per call. Example: press inside, slide out, slide back and lift inside;
    /// the slide out clears isTouchEnter, so the lift gives no click.
    /// </summary>
    private void TouchBehaviour(TouchPhase touchphase,Vector3 touchposition)
    {
        if(touchphase == TouchPhase.Began&&IsPosIn(touchposition,gameObject))
        {
            SetState(ButtonState.Actived);
            isTouchEnter = true;
            if(isCalTime)
            {
                touchTime = 0;
                uiDoubleTouch.ButtonAFirstTouch();
            }
        }
        if(touchphase == TouchPhase.Moved||touchphase == TouchPhase.Stationary)
        {
            // A touch that did not begin here (isTouchEnter false) also passes through this
            // branch, which keeps the button Normal.
            if(!(isTouchEnter&&IsPosIn(touchposition,gameObject)))//离开该区域或触摸不是从该区域开始的，回到正常状态
            {
                isTouchEnter = false;
                SetState(ButtonState.Normal);
            }
        }
        if(touchphase == TouchPhase.Ended ||touchphase == TouchPhase.Canceled)
        {
            // Canceled is treated like Ended, so a canceled touch still clicks if it was inside.
            if(isTouchEnter&&IsPosIn(touchposition,gameObject))//当触摸进入该区域，且出发点确实在该区域内才有效
            {
                isClick = true;//触摸产生效果
                // The message reads touchTime only when the delay ends, so it carries the value at
                // that moment.
                OnClicked();
            }
            SetState(ButtonState.Normal);
            isTouchEnter = false;
        }
    }
    
    /// <summary>
    /// Reacts to the pair of phases of two touches. A press starts when a touch begins inside and
    /// lasts while a touch that is still down stays inside; a touch that ends inside while the
    /// press is live gives a click. A Canceled phase matches none of the branches, so it changes
    /// nothing.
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
                    if(isCalTime)
                    {
                        touchTime = 0;
                        uiDoubleTouch.ButtonAFirstTouch();
                    }
                }
            }
            else if(touch2phase == TouchPhase.Moved||touch2phase == TouchPhase.Stationary)
            {
                // Touch 2 was already down, so the live press is kept while touch 2 stays inside
                // and is dropped otherwise.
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
                    // With no live press, the new touch 1 starts one if it lands inside.
                    if(IsPosIn(touch1position,gameObject) ) //因为之前已经touch1这个元素满足了在touch1的条件
                    {
                        SetState(ButtonState.Actived);
                        isTouchEnter = true ;
                        if(isCalTime)
                        {
                            touchTime = 0;
                            uiDoubleTouch.ButtonAFirstTouch();                        
                        }
                    }
                }
            }
            else if(touch2phase == TouchPhase.Ended)
            {
                // Touch 2 lifting inside gives a click; in either case the press ends.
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
                        if(isCalTime)
                        {
                            touchTime = 0;
                            uiDoubleTouch.ButtonAFirstTouch();                        
                        }
                    }
                }
            }
        }
        else if(touch1phase==TouchPhase.Moved||touch1phase == TouchPhase.Stationary)
        {
            // Touch 1 continues while touch 2 begins: a live press survives only while touch 1 is
            // inside, and with no live press a touch 2 landing inside starts one.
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
                        if(isCalTime)
                        {
                            touchTime = 0;
                            uiDoubleTouch.ButtonAFirstTouch();                        
                        }
                    }
                }
            }
            else if(touch2phase == TouchPhase.Moved||touch2phase == TouchPhase.Stationary)
            {
                // Both fingers are still down, and the press is kept while either of them is
                // inside.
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
                // Touch 2 lifted: it clicks if it lifted inside; if it lifted outside, the press
                // lives on while touch 1 is inside and ends otherwise.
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
            // Touch 1 lifted as touch 2 began: a live press clicks if touch 1 lifted inside, and
            // with no live press a touch 2 inside starts one.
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
                        if(isCalTime)
                        {
                            touchTime = 0;
                            uiDoubleTouch.ButtonAFirstTouch();                        
                        }
                    }
                }
            }
            else if(touch2phase == TouchPhase.Moved||touch2phase == TouchPhase.Stationary)
            {
                // Touch 1 lifted while touch 2 continues: it clicks if touch 1 lifted inside; if
                // only touch 2 is inside, the press is kept for a later release; if neither is
                // inside, the press ends.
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
                // Both touches lifted in the same frame, which gives one click if either was
                // inside.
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
    /// Mouse version of TouchBehaviour for the left button. GetMouseButton is also true on the
    /// press frame, so the second Actived call there has no effect. Moving out does not clear
    /// isTouchEnter, so coming back before release makes the button active again and still clicks.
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
        // WaitForSeconds counts scaled time, so with the game paused the wait would not end; this
        // check sends the message without waiting.
        if(Time.timeScale<0.01f)
        {
            waitTime =0;
        }
        yield return new WaitForSeconds(waitTime);
        // A button named "Play" would call PlayOnClicked(touchTime); DontRequireReceiver means a
        // missing handler raises no error.
        string functionName = gameObject.name+"OnClicked";
        receiveMessage.SendMessage(functionName,touchTime,SendMessageOptions.DontRequireReceiver);
    }
    private bool IsPosIn(Vector2 pos, GameObject mArea)
    {
        // The comparisons are strict, so a point exactly on an edge counts as outside; a Vector3
        // argument loses z when it is converted to Vector2.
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
