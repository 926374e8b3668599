/*
 * Represents one focusable button driven by the joystick. It shows focus and press feedback on
 * MainTexture and PressedTexture, and raises isClick on its MyButton references.
 * SetCurrentButtonState stores the state and runs the one-off setup in SetFocused, SetNormal or
 * SetPress. Update then plays the looping focus animations, but only while the stored state is
 * FocusState, using the speeds and bounds that SetFocused worked out. buttonEnable decides both
 * whether the click flags are written and whether container lists pick this node as a focus
 * target.
 */
using System;
using UnityEngine;
using LitJson;

public class InputJoystickButtonNode : MonoBehaviour
{
    // 按钮节点类型 不变节点 不变节点 或者 单节点 单节点 用到说被obj[1] 是字符串名字的功能
    public ButtonType currentButtonType = ButtonType.Single;
    public int buttonType = -1;
    /// <summary>
    /// When false, container lists skip this node as a focus target, and SetFocused, SetNormal,
    /// SetPress and SetBPress leave the MyButton click flags untouched.
    /// </summary>
    public bool buttonEnable = true;

    /// <summary>
    /// Written only by SetCurrentButtonState. Calling SetFocused directly prepares an animation
    /// that Update plays only if this state is also FocusState.
    /// </summary>
    private InputJoystickButtonState currentButtonState;

    public MyButton button;
    public MyButton B_button;

    /// <summary>
    /// When set, its viewport rect maps MainTexture's position before container lists compare
    /// distances.
    /// </summary>
    public Camera RenderCamera;
    /// <summary>
    /// Carries every focus effect; each effect is skipped when this is null.
    /// </summary>
    public GUITexture MainTexture;

    public GUITexture PressedTexture;

    /// <summary>
    /// 节点获取焦点状态下tag类型
    /// </summary>
    public BeFocusedAniType focusedAniType;
    /// <summary>
    /// 节点按下状态下tag类型
    /// </summary>
    public BeFocusedAniType PressedAniType;

    #region 按钮交互变量
    //按钮动画颜色
    public Color32 normalColor = new Color32(128, 128, 128, 128);
    /// <summary>
    /// Target colour for ChangeColor and one end of the colour pulse.
    /// </summary>
    public Color32 activeColor = new Color32(64, 64, 64, 128);
    /// <summary>
    /// Per-second change for every colour channel in the pulse; its sign flips at each end.
    /// </summary>
    private Color colorSpeed = new Color32(0, 0, 0, 0);
    private Color normalColor1 = new Color(0, 0, 0, 0);
    private Color activeColor1 = new Color(0, 0, 0, 0);
    /// <summary>
    /// Pulse bounds. Only the red channel is compared when choosing direction and detecting a
    /// bound.
    /// </summary>
    private Color minColor = new Color(0, 0, 0, 0);
    private Color maxColor = new Color(0, 0, 0, 0);
    /// <summary>
    /// True while a pulse runs. SetFocused captures normalColor only when this is false, and
    /// SetNormal clears it.
    /// </summary>
    private bool colorPulsing = false;


    //按钮动画大小
    private Vector3 normalScale = new Vector3(0, 0, 1);
    /// <summary>
    /// Focus target for ChangeScale and ChangeScaleAndAniColor, and one bound of the ChangeScaleAni
    /// bounce.
    /// </summary>
    public Vector3 activeScale = new Vector3(0.02f, 0.02f, 0);
    //按钮动画时间
    public float activeTime = 0.8f;
    //按钮动画速度
    private float currentTime;
    /// <summary>
    /// Per-second scale change for ChangeScaleAni. SetFocused sets z to 0, so only x and y animate.
    /// </summary>
    private Vector3 speed = Vector2.zero;
    /// <summary>
    /// Bounce bounds for the scale, compared on x only.
    /// </summary>
    private float minScale;
    private float maxScale;
    #endregion

    void Update()
    {
        switch (currentButtonState)
        {
            case InputJoystickButtonState.NULL:
                break;
            case InputJoystickButtonState.FocusState:
                switch (focusedAniType)
                {                
                    case BeFocusedAniType.ChangeScaleAni:
                        if (MainTexture != null)
                        {
                            // Scales by Time.deltaTime, which follows Time.timeScale. The colour
                            // pulse below uses real time, so it keeps running when the game time
                            // scale is 0.
                            MainTexture.transform.localScale += speed * Time.deltaTime;
                            // Reverses direction once x passes the bound it is heading toward.
                            // Unlike the colour pulse, the scale is not snapped back to the bound.
                            if (speed.x < 0)
                            {
                                if (MainTexture.transform.localScale.x < minScale)
                                {
                                    speed = -speed;
                                }
                            }
                            else
                            {
                                if (MainTexture.transform.localScale.x > maxScale)
                                {
                                    speed = -speed;
                                }
                            }
                        }

                        break;
                    case BeFocusedAniType.ChangeScaleAndAniColor:
                        if (MainTexture != null)
                        {
                            // currentTime holds the real time of the previous step, so each step
                            // adds the real seconds elapsed since then.
                            MainTexture.color += colorSpeed * (Time.realtimeSinceStartup - currentTime);
                            currentTime = Time.realtimeSinceStartup;
                            if (colorSpeed.r < 0)
                            {
                                // On crossing a bound, the colour is snapped to that bound and all
                                // four channels reverse together.
                                if (MainTexture.color.r < minColor.r)
                                {
                                    MainTexture.color = minColor;
                                    colorSpeed.r = -colorSpeed.r;
                                    colorSpeed.g = -colorSpeed.g;
                                    colorSpeed.b = -colorSpeed.b;
                                    colorSpeed.a = -colorSpeed.a;
                                }
                            }
                            else
                            {
                                if (MainTexture.color.r > maxColor.r)
                                {
                                    MainTexture.color = maxColor;
                                    colorSpeed.r = -colorSpeed.r;
                                    colorSpeed.g = -colorSpeed.g;
                                    colorSpeed.b = -colorSpeed.b;
                                    colorSpeed.a = -colorSpeed.a;
                                }
                            }
                        }
                        break;

                }
                break;
            case InputJoystickButtonState.NormalState:
                break;
            case InputJoystickButtonState.PressState:
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 设置当前节点的当前小楼状态 参考：InputJoystickButtonState
    /// </summary>
    /// <param name="buttonState">Button state.Input joystick button state.</param>
    public void SetCurrentButtonState(InputJoystickButtonState buttonState)
    {
        // NULL stores the state without changing any visuals.
        currentButtonState = buttonState;
        switch (currentButtonState)
        {
            case InputJoystickButtonState.NULL:
                break;
            case InputJoystickButtonState.FocusState:
                SetFocused();
                break;
            case InputJoystickButtonState.NormalState:
                SetNormal();
                break;
            case InputJoystickButtonState.PressState:
                SetPress();
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// 设置节点获取焦点
    /// </summary>
    public void SetFocused()
    {
        switch (focusedAniType)
        {
            case BeFocusedAniType.NULL:
                break;          
            case BeFocusedAniType.ChangeColor:
                if (MainTexture != null)
                    MainTexture.color = activeColor;
                break;
            case BeFocusedAniType.ChangeScale:
                if (MainTexture != null)
                    MainTexture.transform.localScale = activeScale;
                break;
            case BeFocusedAniType.ChangeScaleAni:
                if (MainTexture != null)
                {
                    // One half-cycle lasts activeTime seconds. Example: x 0, activeScale.x 0.02
                    // and activeTime 0.8 give speed.x 0.025 per second with bounds 0 and 0.02.
                    // When x already equals activeScale.x, neither branch runs, and speed and the
                    // bounds keep their previous values.
                    if (MainTexture.transform.localScale.x < activeScale.x)
                    {
                        minScale = MainTexture.transform.localScale.x;
                        maxScale = activeScale.x;
                        speed = (activeScale - MainTexture.transform.localScale) / activeTime;
                    }
                    else if (MainTexture.transform.localScale.x > activeScale.x)
                    {
                        minScale = activeScale.x;
                        maxScale = MainTexture.transform.localScale.x;
                        speed = (activeScale - MainTexture.transform.localScale) / activeTime;
                    }

                    speed.z = 0;
                }
                break;
            case BeFocusedAniType.ChangeScaleAndAniColor:
                if (MainTexture != null)
                {
                    // Starts the real-time clock that Update's colour steps measure from.
                    currentTime = Time.realtimeSinceStartup;
                    // The scale is set at once; only the colour animates in this mode.
                    MainTexture.transform.localScale = activeScale;

                    // The current colour is saved as normal when a pulse starts, so SetNormal can put
                    // it back.
                    if (!colorPulsing)
                        normalColor = MainTexture.color;
                    colorPulsing = true;

                    normalColor1 = normalColor;
                    activeColor1 = activeColor;
                    // Example: normal red 0.5, active red 0.25 and activeTime 0.8 put min at
                    // active and max at normal, with colorSpeed.r -0.3125, so the colour first
                    // darkens. Equal reds leave the speed and bounds from the previous pulse.
                    if (normalColor1.r < activeColor1.r)
                    {
                        minColor = normalColor1;
                        maxColor = activeColor1;
                        colorSpeed = (activeColor1 - normalColor1) / activeTime;
                    }
                    else if (normalColor1.r > activeColor1.r)
                    {
                        minColor = activeColor1;
                        maxColor = normalColor1;
                        colorSpeed = (activeColor1 - normalColor1) / activeTime;
                    }
                }
                break;
            case BeFocusedAniType.SetTextureEnable:
                if (MainTexture != null)
                    MainTexture.enabled = true;
                break;
        }

        // Clears any click flag left on button by SetPress.
        if (this.buttonEnable == true && button != null)
        {
            button.isClick = false;
        }
	}
    /// <summary>
    /// 设置节点失去焦点
    /// </summary>
    public void SetNormal()
    {
        // Undoes the effect that SetFocused applied for the same focusedAniType.
        switch (focusedAniType)
        {
            case BeFocusedAniType.NULL:
                break;
            case BeFocusedAniType.ChangeColor:
                if (MainTexture != null)
                    MainTexture.color = normalColor;
                break;           
            case BeFocusedAniType.ChangeScale:
                if (MainTexture != null)
                    MainTexture.transform.localScale = normalScale;
                break;
            case BeFocusedAniType.ChangeScaleAni:
                // Collapses x and y while keeping the current z.
                if (MainTexture != null)
                    MainTexture.transform.localScale = new Vector3(0, 0, MainTexture.transform.localScale.z);
                break;
            case BeFocusedAniType.SetTextureEnable:
                if (MainTexture != null)
                    MainTexture.enabled = false;
                break;
            case BeFocusedAniType.ChangeScaleAndAniColor:
                if (MainTexture != null)
                {
                    MainTexture.transform.localScale = normalScale;
                    // Restores the colour captured when the pulse began, and clearing colorPulsing
                    // lets the next focus capture it again.
                    MainTexture.color = normalColor;
                    colorPulsing = false;
                }
                break;
        }

        if (this.buttonEnable == true && button != null)
        {
            button.isClick = false;
        }
    }
    /// <summary>
    /// 设置节点按下状态
    /// </summary>
    public void SetPress()
    {
        // Shows PressedTexture only for SetTextureEnable; the other press types change nothing
        // visible. An enabled node then raises button.isClick.
        switch (PressedAniType)
        {
            case BeFocusedAniType.NULL:
                break;            
            case BeFocusedAniType.ChangeColor:
                break;
            case BeFocusedAniType.ChangeScale:
                break;
            case BeFocusedAniType.SetTextureEnable:
                if (PressedTexture != null)
                    PressedTexture.gameObject.active = true;
                break;
        }

        if (this.buttonEnable == true && button != null)
        {
            button.isClick = true;
        }
    }

    /// <summary>
    /// Hides PressedTexture again for SetTextureEnable and leaves button.isClick as it is.
    /// </summary>
    public void RecoverPress()
    {
        switch (PressedAniType)
        {
            case BeFocusedAniType.NULL:
                break;
            case BeFocusedAniType.ChangeColor:
                break;
            case BeFocusedAniType.ChangeScale:
                break;
            case BeFocusedAniType.SetTextureEnable:
                if (PressedTexture != null)
                    PressedTexture.gameObject.active = false;
                break;
        }
    }
    /// <summary>
    /// Raises the click flag on the second button. SetFocused and SetNormal clear only the first
    /// one.
    /// </summary>
    public void SetBPress()
    {
        if (this.buttonEnable == true && B_button != null)
        {
            B_button.isClick = true;
        }
    }
    /// <summary>
    /// 设置按钮可用 true or false
    /// </summary>
    /// <param name="enable">If set to <c>true</c> enable.</param>  
    public void SetButtonEnable(bool enable)
    {
        // Changes only the flag; no visual state is updated.
        buttonEnable = enable;
    }
}
