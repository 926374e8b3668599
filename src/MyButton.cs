using UnityEngine;

/// <summary>
/// The menus' button. It reads the touches and the mouse itself each frame, so screens only poll
/// isClick (and isTouchEnter while a finger is held). A screen greys it out by assigning
/// buttonState; a disabled button ignores input and drops any pending click.
/// </summary>
public class MyButton : MonoBehaviour
{
    #region 变量
    public ButtonActivedType buttonActivedType = ButtonActivedType.ChangeTexture;
    public GameObject MainGUITexture;
    public Vector3 activedScale = new Vector3(0.01f,0.01f,0);
    public Color32 activedColor = new Color32(64,64,64,128);
    public Color32 normalColor = new Color32(128,128,128,128);
    public ButtonSound buttonSound = ButtonSound.Button_Menu;
    public Texture activatedTexture = null;
    /// <summary>
    /// The camera that draws this button when it sits in a list with its own viewport. Null means
    /// the full screen.
    /// </summary>
    public Camera renderCam;

    public bool isClick = false;
    public bool isTouchEnter = false;//touch是否触摸进入区域内

    [SerializeField]
    private ButtonState currentState = ButtonState.Normal;
    private Texture normalTexture = null;
    private Vector3 normalScale = Vector3.zero;
    private Rect normalPixelInset;
    private bool isInit = false;

    /// <summary>
    /// 激活方式,当buttonActivedType 是Extend时，该方法被调用，
    /// </summary>
    public delegate void NormalMethod(int thisID);
    public NormalMethod normalMethod;
    public delegate void ActivedMethod(int thisID);
    public ActivedMethod activedMethod;
    /// <summary>
    /// 当变灰时，执行的方法
    /// </summary>
    public delegate void DisableMethod(int thisID);
    public DisableMethod disableMethod;

    private static int idCount = 0;
    public int id;//自己的ID
    #endregion

    #region 函数
    /// <summary>
    /// Assigning a new state applies its look at once (or calls the Extend method); assigning the
    /// current state does nothing.
    /// </summary>
    public ButtonState buttonState
    {
        get { return currentState; }
        set { SetState(value); }
    }

    void Awake()
    {
        Init();
    }

    private void Init()
    {
        if(!isInit)
        {
            // The inset is designed for 800x480 and scaled once to the screen before it is kept.
            GlobalDefine.init();
            Rect r = guiTexture.pixelInset;
            guiTexture.pixelInset = new Rect(r.x*GlobalDefine.screenScale.x, r.y*GlobalDefine.screenScale.y,
                r.width*GlobalDefine.screenScale.x, r.height*GlobalDefine.screenScale.y);
            normalTexture = guiTexture.texture;
            normalPixelInset = guiTexture.pixelInset;
            normalScale = transform.localScale;
            id = idCount++;
            isInit = true;
        }
    }

    void Update()
    {
        if(currentState == ButtonState.Disable)
            return;

        if(Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            TouchBehaviour(touch.phase, touch.position);
        }
        else
        {
            MouseBehaviour();
        }
    }

    private void TouchBehaviour(TouchPhase touchphase, Vector2 touchposition)
    {
        if(touchphase == TouchPhase.Began && IsPosIn(touchposition))
        {
            SetState(ButtonState.Actived);
            isTouchEnter = true;
        }
        if(touchphase == TouchPhase.Moved || touchphase == TouchPhase.Stationary)
        {
            // A finger that slides off shows Normal but stays entered, so sliding back and
            // releasing inside still clicks.
            SetState(isTouchEnter && IsPosIn(touchposition) ? ButtonState.Actived : ButtonState.Normal);
        }
        if(touchphase == TouchPhase.Ended || touchphase == TouchPhase.Canceled)
        {
            Release(touchposition);
        }
    }

    private void MouseBehaviour()
    {
        Vector2 mousePos = Input.mousePosition;
        if(Input.GetMouseButtonDown(0) && IsPosIn(mousePos))
        {
            SetState(ButtonState.Actived);
            isTouchEnter = true;
        }
        else if(Input.GetMouseButton(0))
        {
            SetState(isTouchEnter && IsPosIn(mousePos) ? ButtonState.Actived : ButtonState.Normal);
        }
        else if(Input.GetMouseButtonUp(0))
        {
            Release(mousePos);
        }
    }

    /// <summary>
    /// A press counts only when it both began and ended on the button.
    /// </summary>
    private void Release(Vector2 pos)
    {
        if(isTouchEnter && IsPosIn(pos))
        {
            isClick = true;//触摸产生效果
            PlayClickSound();
        }
        SetState(ButtonState.Normal);
        isTouchEnter = false;
    }

    private void PlayClickSound()
    {
        // The sounds live in the menu scene only; elsewhere the click is silent.
        UISceneAudioControl audioControl = UISceneAudioControl.GetInstance();
        if(audioControl == null)
            return;
        switch(buttonSound)
        {
        case ButtonSound.Button_Menu:
            audioControl.PlaySound(AudioType.Button_Menu);
            break;
        case ButtonSound.Button_Back:
            audioControl.PlaySound(AudioType.Button_Back);
            break;
        case ButtonSound.Button_PayMoney:
            audioControl.PlaySound(AudioType.Button_Pay);
            break;
        case ButtonSound.Button_AddCapacity:
            audioControl.PlaySound(AudioType.Button_AddCapacity);
            break;
        }
    }

    /// <summary>
    /// Edges count as outside. A button drawn by renderCam is measured in that camera's viewport.
    /// </summary>
    public bool IsPosIn(Vector2 pos)
    {
        Rect rect = guiTexture.GetScreenRect(renderCam);
        return pos.x > rect.xMin && pos.x < rect.xMax && pos.y > rect.yMin && pos.y < rect.yMax;
    }

    private void SetState(ButtonState newState)
    {
        Init();
        if(currentState == newState)
            return;
        currentState = newState;
        switch(currentState)
        {
        case ButtonState.Normal:
            SetNormal();
            break;
        case ButtonState.Actived:
            SetActived();
            break;
        case ButtonState.Disable:
            // Greying out drops a pending click and a press in progress.
            isClick = false;
            isTouchEnter = false;
            if(buttonActivedType == ButtonActivedType.Extend && disableMethod != null)
                disableMethod(id);
            break;
        }
    }

    private void SetNormal()
    {
        switch(buttonActivedType)
        {
        case ButtonActivedType.None:
            return;
        case ButtonActivedType.Extend:
            if(normalMethod != null)
                normalMethod(id);
            return;
        case ButtonActivedType.ChangeMainGUITexture:
            // The main texture is a highlight, hidden at zero scale while the button rests.
            if(MainGUITexture != null)
                MainGUITexture.transform.localScale = Vector3.zero;
            return;
        case ButtonActivedType.Animated:
            animation.Stop();
            break;
        }
        guiTexture.texture = normalTexture;
        transform.localScale = normalScale;
        guiTexture.color = normalColor;
        guiTexture.pixelInset = normalPixelInset;
    }

    private void SetActived()
    {
        switch(buttonActivedType)
        {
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
            if(MainGUITexture != null)
                MainGUITexture.transform.localScale = activedScale;
            break;
        case ButtonActivedType.Extend:
            if(activedMethod != null)
                activedMethod(id);
            break;
        case ButtonActivedType.Animated:
            animation.Play();
            break;
        }
    }
    #endregion
}
