/*
 * Runs the options screen. Show loads stored settings into the widgets and, on TV builds, sets up
 * the joystick button layer. Update polls the buttons each frame and saves most changes through
 * GameData. Match length, tutorials, defaults and the reset actions work only while the UI scene
 * is loaded, whereas sound effects, radar and music volume are handled in any scene. Back returns
 * to the main menu or to the pause screen depending on whichCallMe, and DisableButtons stops all
 * polling until EnableButtons is called.
 */
using UnityEngine;
public class UI_Options : MonoInstance<UI_Options>, UIBase
{
    /// <summary>
    /// Set by the caller before Show; it decides whether the cover textures are hidden and where
    /// Back leads.
    /// </summary>
    public static WhichCallMe whichCallMe;
    public UI_Options_InputJoystickController uiOptionsMIRIZO;
    public GUITexture[] textureCoverBack;
    private UI_Options_Creator uiParent;
    public MyButton bt_Back;
    public MyButton bt_DeleteTeam;

    public MyButton bt_HalfLenthLeft;
    public MyButton bt_HalfLenthRight;

    public MyButton bt_Tutorials;

    public MyButton bt_MusicLeft;
    public MyButton bt_MusicRight;

    public MyButton bt_SFX;

    public MyButton bt_RADAR;

    public MyButton bt_Default;

    public GUITextureGradualChange halfLength;

    public GUIOnOffExchange tutorials;
    public GUIOnOffExchange SFX;
    public GUIOnOffExchange RADAR;
    public MyButton btResetLeague;
    public MyButton btResetCup;

    public GUIProgressControl MenuMusicControl;

    /// <summary>
    /// When false, Update returns at once, so neither clicks nor the TV joystick layer are
    /// processed.
    /// </summary>
    private bool bt_Enable = true;

    //音量自加
    private bool startCalTime = false;
    /// <summary>
    /// Seconds a music arrow must be held before the volume starts changing continuously; a release
    /// before this counts as a single tap step.
    /// </summary>
    private float MusicAddEdgeTime = 0.7f;
    private float MusicLeftTouchStartTime;
    private float MusicLeftTouchBeforeTime;
    private float MusicLeftTouchTime;
    /// <summary>
    /// Volume change per second of holding, used between MusicAddEdgeTime and MusicAddQuickTime.
    /// </summary>
    private float AddSlowSpeed = 0.15f;

    /// <summary>
    /// After this many seconds of holding, the faster AddQuickSpeed rate applies.
    /// </summary>
    private float MusicAddQuickTime = 2.0f;
    private float AddQuickSpeed = 0.4f;

    private float MusicRightTouchStartTime;
    private float MusicRightTouchBeforeTime;
    private float MusicRightTouchTime;

    /// <summary>
    /// Ensures the TV button layer is created once per instance, even though Show runs again, for
    /// example after Default.
    /// </summary>
    bool hasInitMIRIZO = false;
	public void Show(UI_Options_Creator _uiParent)
    {
        uiParent = _uiParent;
        // Activation comes first because the recursive call would otherwise switch the cover
        // textures back on after they are hidden below.
        this.gameObject.SetActiveRecursively(true);
        InitItems();
        switch (UI_Options.whichCallMe)
        {
            case WhichCallMe.UI_GamePase:
                break;
            case WhichCallMe.UI_MainMenu:
                for (int i=0;i<textureCoverBack.Length; i++)
                {
                    textureCoverBack[i].gameObject.active = false;
                }
                break;
        }
        if (AndroidUnityInteract.IsTVModeGame)
        {
            if(!hasInitMIRIZO)
            {
                hasInitMIRIZO = true;

                uiOptionsMIRIZO.CreateButtonRelative(this, whichCallMe);
            }
        }
        else
        {
            
            // On touch builds the joystick overlay is switched off.
            uiOptionsMIRIZO.SetGameobjectActive(false);
        }
	}

    void Update()
    {
        if(!bt_Enable)
        {
            return;
        }

        //tv button update
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiOptionsMIRIZO.MyUpdate();

        }
        // Escape acts like the Back button. From the pause screen, three messages in turn hide the
        // game background, hide this screen and then show the pause menu.
        if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
        {
            bt_Back.isClick = false;
            switch (UI_Options.whichCallMe)
            {
                case WhichCallMe.UI_MainMenu:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Options, UI_Manage_Message.UMM_Show_UIMainMenu);
                    break;
                case WhichCallMe.UI_GamePase:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameBackGround, UI_Manage_Message.UMM_NULL);
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Options, UI_Manage_Message.UMM_NULL);
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GamePause);
                    break;
            }
        }


        if (bt_HalfLenthLeft.isClick)
        {
            bt_HalfLenthLeft.isClick = false;
            // Match length can be changed only from the UI scene, not while a match is paused.
            if (GameLoadingControl.loadingWhichScene == LoadGameScene.Loading_UI)
            {
                GameData.SaveSettingSystemHalfLength(halfLength.ChangeLeft());
            }
        }
        if (bt_HalfLenthRight.isClick)
        {
            bt_HalfLenthRight.isClick = false;
            if (GameLoadingControl.loadingWhichScene == LoadGameScene.Loading_UI)
            {
                GameData.SaveSettingSystemHalfLength(halfLength.ChangeRight());
            }
        }

        if (bt_Tutorials.isClick)
        {
            bt_Tutorials.isClick = false;
            if (GameLoadingControl.loadingWhichScene == LoadGameScene.Loading_UI)
            {
                GameData.SaveSettingTutorials(tutorials.ExchangeOnOff());
            }
        }

        #region 音乐音量

        //控制音量
        if (!bt_MusicLeft.isTouchEnter && !bt_MusicRight.isTouchEnter)
        {
            // Releasing both arrows clears the timer, so the next press starts a new hold.
            startCalTime = false;
        }
        if (bt_MusicLeft.isTouchEnter)
        {
            // startCalTime is shared by both music buttons. It is cleared when either button
            // reports a click or when neither button is held.
            if (!startCalTime)
            {
                startCalTime = true;
                MusicLeftTouchStartTime = Time.realtimeSinceStartup;
                MusicLeftTouchBeforeTime = MusicLeftTouchStartTime;
            }
            MusicLeftTouchTime = Time.realtimeSinceStartup - MusicLeftTouchStartTime;
            // Nothing changes during the first 0.7 s; after that, each frame adds the rate times
            // the time since the previous frame. Example: holding from 0.8 s to 0.9 s adds -0.015
            // (0.15 × 0.1), and from 2.5 s to 2.6 s adds -0.04. On the first frame the previous
            // value holds an absolute time, but the elapsed time is then 0, so that frame takes
            // the no-change branch before the value is replaced.
            if (MusicLeftTouchTime <= MusicAddEdgeTime)
            {
            }
            else if (MusicLeftTouchTime < MusicAddQuickTime)
            {
                MenuMusicControl.AddProgress(-1 * (AddSlowSpeed * (MusicLeftTouchTime - MusicLeftTouchBeforeTime)));
            }
            else
            {
                MenuMusicControl.AddProgress(-1 * (AddQuickSpeed * (MusicLeftTouchTime - MusicLeftTouchBeforeTime)));
            }
            // Keeps the elapsed time so the next frame adds only its own increment.
            MusicLeftTouchBeforeTime = MusicLeftTouchTime;
        }
        if (bt_MusicRight.isTouchEnter)
        {
            if (!startCalTime)
            {
                startCalTime = true;
                MusicRightTouchStartTime = Time.realtimeSinceStartup;
                MusicRightTouchBeforeTime = MusicRightTouchStartTime;
            }
            MusicRightTouchTime = Time.realtimeSinceStartup - MusicRightTouchStartTime;
            if (MusicRightTouchTime <= MusicAddEdgeTime)
            {
            }
            else if (MusicRightTouchTime < MusicAddQuickTime)
            {
                // Mirrors the left arrow with positive steps, so holding right raises the volume.
                MenuMusicControl.AddProgress((AddSlowSpeed * (MusicRightTouchTime - MusicRightTouchBeforeTime)));
            }
            else
            {
                MenuMusicControl.AddProgress((AddQuickSpeed * (MusicRightTouchTime - MusicRightTouchBeforeTime)));
            }
            MusicRightTouchBeforeTime = MusicRightTouchTime;
        }

        if (bt_MusicLeft.isClick)
        {
            bt_MusicLeft.isClick = false;
            // A short press of 0.7 s or less applies a single step of 0.1; after a longer hold,
            // the continuous change is kept and no step is added.
            if (MusicLeftTouchTime <= MusicAddEdgeTime)
            {
                MenuMusicControl.AddProgress(-0.1f);
            }
            startCalTime = false;
            MusicLeftTouchTime = 0.0f;
        }
        if (bt_MusicRight.isClick)
        {
            bt_MusicRight.isClick = false;
            if (MusicRightTouchTime <= MusicAddEdgeTime)
            {
                MenuMusicControl.AddProgress(0.1f);
            }
            startCalTime = false;
            MusicRightTouchTime = 0.0f;
        }
        #endregion

        // Sound-effect and radar toggles are saved in any scene, including from the pause screen.
        if (bt_SFX.isClick)
        {
            bt_SFX.isClick = false;
            GameData.SaveSettingSFX(SFX.ExchangeOnOff());
        }
        if (bt_RADAR.isClick)
        {
            bt_RADAR.isClick = false;
            GameData.SaveSettingRADAR(RADAR.ExchangeOnOff());
        }

        if (bt_Default.isClick)
        {
            bt_Default.isClick = false;

            // Default works only in the UI scene: it resets stored settings, reruns Show so every
            // widget reloads from them, and then applies the restored music volume to the menu
            // audio.
            if (GameLoadingControl.loadingWhichScene == LoadGameScene.Loading_UI)
            {
                GameData.ResetSettings();
                Show(uiParent);
                if (GameLoadingControl.loadingWhichScene == LoadGameScene.Loading_UI)
                {
                    UISceneAudioControl.GetInstance().SetMusicVolume(GameData.ReadSettingMenuMusic());
                }
            }
        }

        if (btResetLeague.isClick)
        {
            btResetLeague.isClick = false;
            if (GameLoadingControl.loadingWhichScene == LoadGameScene.Loading_UI)
            {
                // Buttons are disabled before the confirmation window opens, so this screen
                // ignores input until EnableButtons is called again.
                DisableButtons();
                // The static window type is set before the window is shown; the cup button below
                // uses Delete_Country instead.
                UI_GameWindow.gameWindowType = GameWindowType.Delete_Club;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
            }
        }

        if (btResetCup.isClick)
        {
            btResetCup.isClick = false;
            if (GameLoadingControl.loadingWhichScene == LoadGameScene.Loading_UI)
            {
                DisableButtons();
                UI_GameWindow.gameWindowType = GameWindowType.Delete_Country;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
            }
        }
	}

    public void Hide()
    {
        this.gameObject.SetActiveRecursively(false);
	}

    /// <summary>
    /// Restores polling and returns every button, bt_DeleteTeam included, to Normal.
    /// </summary>
    public void EnableButtons()
    {
        bt_Enable = true;
        bt_Back.buttonState = ButtonState.Normal;
        bt_DeleteTeam.buttonState = ButtonState.Normal;
        bt_HalfLenthLeft.buttonState = ButtonState.Normal;
        bt_HalfLenthRight.buttonState = ButtonState.Normal;
        bt_Tutorials.buttonState = ButtonState.Normal;
        bt_MusicLeft.buttonState = ButtonState.Normal;
        bt_MusicRight.buttonState = ButtonState.Normal;
        bt_SFX.buttonState = ButtonState.Normal;
        bt_RADAR.buttonState = ButtonState.Normal;
        bt_Default.buttonState = ButtonState.Normal;
        btResetLeague.buttonState = ButtonState.Normal;
        btResetCup.buttonState = ButtonState.Normal;
    }

    public void DisableButtons()
    {
        bt_Enable = false;
        bt_Back.buttonState = ButtonState.Disable;
        bt_DeleteTeam.buttonState = ButtonState.Disable;
        bt_HalfLenthLeft.buttonState = ButtonState.Disable;
        bt_HalfLenthRight.buttonState = ButtonState.Disable;
        bt_Tutorials.buttonState = ButtonState.Disable;
        bt_MusicLeft.buttonState = ButtonState.Disable;
        bt_MusicRight.buttonState = ButtonState.Disable;
        bt_SFX.buttonState = ButtonState.Disable;
        bt_RADAR.buttonState = ButtonState.Disable;
        bt_Default.buttonState = ButtonState.Disable;
        btResetLeague.buttonState = ButtonState.Disable;
        btResetCup.buttonState = ButtonState.Disable;
    }

    public bool IsShowing()
    {
        return this.gameObject.active;
    }

    /// <summary>
    /// Reads each stored setting and pushes it into its widget; this runs on every Show, so the
    /// screen matches the saved values, including after ResetSettings.
    /// </summary>
    public void InitItems()
    {
        int HalfLength = GameData.ReadSettingSystemHalfLength();
        halfLength.Show(HalfLength);
        bool tutorialsShow = GameData.ReadSettingTutorials();
        tutorials.Show(tutorialsShow);

        int MenuMusicOn = GameData.ReadSettingMenuMusic();
        MenuMusicControl.Show(MenuMusicOn);

        bool SFXShow = GameData.ReadSettingSFX();
        SFX.Show(SFXShow);

        bool RADARShow = GameData.ReadSettingRADAR();
        RADAR.Show(RADARShow);
    }
}
