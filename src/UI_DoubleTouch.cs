/*
 * Provides the match's touch controls: a joystick made of a background and a knob, A and B
 * buttons, and attack or defence labels. The creator builds the UI from its prefab on first Show
 * and forwards every call to the singleton when it exists, including MyUpdate and the joystick
 * placement methods. UI_DoubleTouch refreshes its buttons and labels only when MyUpdate is called.
 * It passes A-button press, hold, release and click events and B clicks straight to the pitch's
 * input entity. Joystick methods take a desired centre and subtract half of each graphic's size to
 * place it.
 */
using UnityEngine;

public class UI_DoubleTouch_Creator : MonoInstance<UI_DoubleTouch_Creator>, UIBase
{

    public UICreator creator = new UICreator();

    public void Show()
    {
        gameObject.active = true;
        creator.willDestroy = false;

        if (MonoInstance<UI_DoubleTouch>.instance == null)
        {
            creator.createUI(transform, "UIPrefab/UI_DoubleTouch");
        }
        MonoInstance<UI_DoubleTouch>.instance.Show(this);
    }

    public void Hide()
    {
        if (MonoInstance<UI_DoubleTouch>.instance != null)
        {
            MonoInstance<UI_DoubleTouch>.instance.Hide();
        }

        if (creator.willDestroy == true)
        {
            creator.destroyUI();
        }

        gameObject.active = false;
    }

    public void EnableButtons()
    {

        if (MonoInstance<UI_DoubleTouch>.instance != null)
        {
            MonoInstance<UI_DoubleTouch>.instance.EnableButtons();
        }
    }

    public void DisableButtons()
    {
        if (MonoInstance<UI_DoubleTouch>.instance != null)
        {
            MonoInstance<UI_DoubleTouch>.instance.DisableButtons();
        }
    }

    public void MyUpdate()
    {
        if (MonoInstance<UI_DoubleTouch>.instance != null)
        {
            MonoInstance<UI_DoubleTouch>.instance.MyUpdate();
        }
    }

    public bool IsShowing()
    {
        if (MonoInstance<UI_DoubleTouch>.instance != null)
        {
            return MonoInstance<UI_DoubleTouch>.instance.IsShowing();
        }
        return false;
    }
    /// <summary>
    /// 设置遥杆的初始位置
    /// </summary>
    /// <param name="relativityPosition"></param>
    public void SetRockStartPosition(Vector2 relativityPosition)
    {
        if (MonoInstance<UI_DoubleTouch>.instance != null)
        {
            MonoInstance<UI_DoubleTouch>.instance.SetRockStartPosition(relativityPosition);
        }
    }
    /// <summary>
    /// 让遥杆回到初始位置
    /// </summary>
    public void InitRockPosition()
    {
        if (MonoInstance<UI_DoubleTouch>.instance != null)
        {
            MonoInstance<UI_DoubleTouch>.instance.InitRockPosition();
        }
    }
    /// <summary>
    /// 设置遥杆的位置
    /// </summary>
    /// <param name="relPos"></param>
    /// <param name="relDistance"></param>
    /// <param name="rockOut"></param>
    public void SetRockPosition(Vector2 relPos, Vector2 relDistance, bool rockOut)
    {
        if (MonoInstance<UI_DoubleTouch>.instance != null)
        {
            MonoInstance<UI_DoubleTouch>.instance.SetRockPosition(relPos, relDistance, rockOut);
        }
    }

}


public class UI_DoubleTouch : MonoInstance<UI_DoubleTouch>, UIBase
{
    private InputEntity inputEntity;
    public SoccerTeam blueTeam;
    /// <summary>
    /// Records which label set is on, so MyUpdate toggles labels only when possession changes.
    /// </summary>
    public bool isAttack = false;
    public MyButtonForCalTime btButtonA;
    public MyButtonLogicUpdate btButtonB;
    public GameObject rockBack;
    public GameObject rockButton;
    public GameObject nameShoot;
    public GameObject namePass;
    public GameObject nameSlide;
    public GameObject nameSwitch;
    //得到遥杆的大小
    public GUITextureScaleQuare rockBackScale;
    public GUITextureScaleQuare rockButtonScale;
    //保存HTC中的组件物体
    public GameObject objectMIRIZO;
    /// <summary>
    /// Half sizes that turn a centre point into the position of each graphic.
    /// </summary>
    private Vector3 rockBackHalfVec = Vector3.zero;
    private Vector3 rockButtonHalfVec = Vector3.zero;
    private Vector3 rockBackInitPos = Vector3.zero;
    private Vector3 rockButtonInitPos = Vector3.zero;
    /// <summary>
    /// Centre set by the last SetRockStartPosition call. A knob pushed past the rim is placed
    /// relative to it.
    /// </summary>
    private Vector2 rockButtonStartPos = Vector3.zero;
    private float widthRadioHeight = 0.0f;
    //保存摇杆背景按钮实际移动的位置
    public static Vector2 RockStartPosition = new Vector2(0.2f, 0.3f);

    void Start()
    {
        blueTeam = SoccerPitch.GetInstance().GetBlueTeam();
        // The half sizes must be read before SetRockStartPosition uses them.
        rockBackHalfVec = rockBackScale.GetHalfWidthAndHeight();
        rockButtonHalfVec = rockButtonScale.GetHalfWidthAndHeight();
        SetRockStartPosition(UI_DoubleTouch.RockStartPosition);
        // Initial positions are recorded after the joystick has been moved to RockStartPosition,
        // so InitRockPosition returns it there rather than to the prefab layout.
        rockBackInitPos = rockBack.transform.position;
        rockButtonInitPos = rockButton.transform.position;
        //半径宽除以半径高，将根据这个数字，来调整数字大小
        widthRadioHeight = GlobalDefine.widthHeightRadio;
        // The joystick's reach is the background's half width, and its square is stored alongside
        // it.
        GlobalDefine.rockButtonRadioWidth = rockBackHalfVec.x;
        GlobalDefine.rockButtonRadioWidthSqr = Mathf.Pow(GlobalDefine.rockButtonRadioWidth, 2);
        inputEntity = SoccerPitch.GetInstance().m_dSoccerPitchData.inputEntity;
    }


    public void MyUpdate()
    {
        //更新控件的状态
        btButtonA.MyUpdate();
        btButtonB.MyUpdate();
        // Labels are switched only outside TV mode.
        if (!AndroidUnityInteract.IsTVModeGame)
        {
            // While the blue team has the ball, pass and shoot show; otherwise switch and slide
            // show.
            if (blueTeam.InControl())
            {
                if (!isAttack)
                {
                    nameSwitch.active = false;
                    nameSlide.active = false;
                    namePass.active = true;
                    nameShoot.active = true;
                    isAttack = true;
                }
            }
            else
            {
                if (isAttack)
                {
                    isAttack = false;
                    nameSwitch.active = true;
                    nameSlide.active = true;
                    namePass.active = false;
                    nameShoot.active = false;
                }

            }
        }
    }

    public void Show(UI_DoubleTouch_Creator uiCreator)
    {
        gameObject.SetActiveRecursively(true);
        // Starts in the attack layout: the recursive activation turns pass and shoot on, and
        // switch and slide are hidden here.
        isAttack = true;
        nameSwitch.active = false;
        nameSlide.active = false;
        if (AndroidUnityInteract.IsTVModeGame)
        {
            // Here the MIRIZO object is hidden only in TV mode.
            objectMIRIZO.SetActiveRecursively(false);
        }
    }

    public void Hide()
    {
        gameObject.SetActiveRecursively(false);
    }

    public void EnableButtons()
    {
    }

    public void DisableButtons()
    {
    }

    public bool IsShowing()
    {
        return gameObject.active;
    }

    public void AButtonOnClicked(float time)
    {
        inputEntity.ButtonAClicked(time);
    }


    public void BButtonOnClicked()
    {
        inputEntity.ButtonBClicked();
    }

    public void ButtonAFirstTouch()
    {
        inputEntity.ButtonAFirstTouched();
    }

    /// <summary>
    /// 按住键盘会一直调用
    /// </summary>
    /// <param name="touchTime"></param>
    public void ButtonAContinueTouched(float touchTime)
    {
        inputEntity.ButtonAContinueTouched(touchTime);
    }

    /// <summary>
    /// 在osk中松开按钮要调用
    /// </summary>
    public void ButtonAFinishedTouched()
    {
        inputEntity.ButtonAFinishedTouched();
    }

    /// <summary>
    /// 设置遥杆告辞按钮的位置
    /// </summary>
    /// <param name="relPosition"></param>
    public void SetRockStartPosition(Vector2 relPosition)
    {
        // relPosition is the centre, and subtracting the half sizes centres both graphics on it.
        // With centre (0.2, 0.3) and a background half size of (0.1, 0.15), the background goes to
        // (0.1, 0.15).
        rockBack.transform.position = new Vector3(relPosition.x - rockBackHalfVec.x, relPosition.y - rockBackHalfVec.y, rockBack.transform.position.z);
        rockButton.transform.position = new Vector3(relPosition.x - rockButtonHalfVec.x, relPosition.y - rockButtonHalfVec.y, rockButton.transform.position.z);
        rockButtonStartPos = relPosition;
    }

    /// <summary>
    /// 让遥杆回到初始位置
    /// </summary>
    public void InitRockPosition()
    {
        // Restores the positions recorded in Start.
        rockBack.transform.position = rockBackInitPos;
        rockButton.transform.position = rockButtonInitPos;
    }

    /// <summary>
    /// 设置遥杆的占位
    /// </summary>
    /// <param name="relPosition"></param>
    public void SetRockPosition(Vector2 relPosition, Vector2 realDistance, bool rockOut)
    {
        // When the touch lies beyond the rim, the knob is pinned to the rim in the touch's
        // direction instead of following the finger.
        if (rockOut)
        {
            // The offset is the direction times the radius, with y stretched by the
            // width-to-height ratio. realDistance (3, 4) normalizes to (0.6, 0.8). With radius 0.1
            // and ratio 1.5 the offset is (0.06, 0.12), centring the knob at (0.26, 0.42) from a
            // start of (0.2, 0.3). A zero distance normalizes to zero and leaves the knob at the
            // start.
            relPosition = realDistance.normalized * GlobalDefine.rockButtonRadioWidth;
            relPosition.y *= widthRadioHeight;
            rockButton.transform.position = new Vector3(rockButtonStartPos.x + relPosition.x - rockButtonHalfVec.x, rockButtonStartPos.y + relPosition.y - rockButtonHalfVec.y, rockButton.transform.position.z);
        }
        else
        {
            // Inside the rim, relPosition is used directly as the knob's centre.
            rockButton.transform.position = new Vector3(relPosition.x - rockButtonHalfVec.x, relPosition.y - rockButtonHalfVec.y, rockButton.transform.position.z);
        }


    }
}
