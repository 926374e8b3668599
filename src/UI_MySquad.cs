/*
 * Drives the squad screen, where the player views the starting lineup and substitutes and swaps
 * players by dragging one entry onto another. Show fixes the render camera viewport, fills the
 * team header and both lists, then sets up the tutorial and TV-mode controls. Update runs the
 * tutorial state machine first, and then, only while inputEnable is true, it handles the Back,
 * Next, Choose Squad and Training buttons and the touch drag. A drag is tracked across frames in
 * the touch fields, from the Began phase to the Ended phase. On release over another player,
 * ChangePlayer swaps the two entries in the current team data and writes the data back for the
 * active game mode.
 */
using System;
using LitJson;

using UnityEngine;

public class UI_MySquad : MonoInstance<UI_MySquad>, UIBase
{
    /// <summary>
    /// Camera passed in by Show; its rect is set to renderCameraLayer2Rect there, and it is handed
    /// on to the substitute list.
    /// </summary>
    private Camera renderCamera;
    public GameObject ChooseSquad;

    public UI_MySquad_MIRIZO uiMySquadMIRIZO;

    public MyButton bt_Back;
    public MyButton bt_Next;
    public MyButton bt_ChooseSquad;

    public GameObject btChooseSquadBack;
    public GameObject btChooseSquadFront;

    public GUITexture guiTeamFlag;
    public GUIText textTeamName1;
    public GUIText textTeamName2;
    public GUIText textTeamNameMiddle;

    public MyButton bt_Tranning;
    public GameObject objectTranning;

    public UI_Mysquad_SubstuteItem objectSubStuteItem;
    public UI_MySquad_StartingItem objectStartingItem;

    public UI_MySquad_ShowPlayerVS uiMySquadShowPlayerVS;

    public UI_MySquad_ChooseSquad uiMySquadChooseSquad;

    public UI_MySquad_StartingList uiMySquadStartingList;

    public UI_MySquad_SubstuteList uiMySquadSubstuteList;

    /// <summary>
    /// Static, so it keeps its value between showings; Show and the Back and Next handlers branch
    /// on it.
    /// </summary>
    public static WhichCallMe whichCallMe;

    /// <summary>
    /// Seconds a finger must stay on a player button before the button lifts off and follows the
    /// finger.
    /// </summary>
    public static float ChooseButtonTime = 0.25f;
    /// <summary>
    /// Time of the latest Began touch, in Time.realtimeSinceStartup seconds; it is compared with
    /// ChooseButtonTime.
    /// </summary>
    float startTime = 0;
    /// <summary>
    /// Normalized viewport rect (x, y, width, height) given to the render camera in Show; a
    /// substitute drag start is mapped through its render camera rect the same way.
    /// </summary>
    Rect renderCameraLayer2Rect = new Rect(0.6688f, 0.2f, 0.271f, 0.48f);

    /// <summary>
    /// Gates every button and touch check in Update; DisableButtons clears it, EnableButtons sets
    /// it.
    /// </summary>
    public bool inputEnable = true;
    /// <summary>
    /// True once a touch began over a starting or substitute button; later phases are ignored while
    /// false.
    /// </summary>
    bool touchedButton = false;
    Vector2 touchBeginPos = Vector2.zero;
    Vector2 touchCurrentPos = Vector2.zero;
    /// <summary>
    /// Finger offset from touchBeginPos, divided by screen width and height so it is a fraction of
    /// the screen.
    /// </summary>
    Vector2 touchMovePos = Vector2.zero;
    /// <summary>
    /// Position where the dragged copy starts; the normalized finger offset is added to it every
    /// frame.
    /// </summary>
    Vector3 startPosition = Vector3.zero;
    /// <summary>
    /// Becomes true after the hold time passes with little movement; from then on the copy follows
    /// the finger.
    /// </summary>
    bool isButtonMoving = false;
    ChooseWhitchButton chooseButtonType;
    /// <summary>
    /// Index of the pressed button in its own list, chosen by chooseButtonType.
    /// </summary>
    int chooseButtonNumber;

    /// <summary>
    /// True while the finger hovers a valid drop target other than the source; MoveToButtonNumber
    /// is -1 when no target is set.
    /// </summary>
    bool isMovedToOtherButton = false;
    int MoveToButtonNumber = -1;
    ChooseWhitchButton MoveToButtonType;

    /// <summary>
    /// TutorialStageNULL means no tutorial is running; DealWithTutorial advances the stage one step
    /// per Update.
    /// </summary>
    TutorialStage currentTutorialStage = TutorialStage.TutorialStageNULL;
	
	/// <summary>
	/// Camera and header are set up before the lists are filled; the drag copies and choose-squad
	/// panel start hidden so only the lists show.
	/// </summary>
	public void Show(UI_MySquad_Creator _uiParent, Camera _renderCamera)
    {
        renderCamera = _renderCamera;
        this.gameObject.SetActiveRecursively(true);
        ChooseSquad.SetActiveRecursively(false);
        objectSubStuteItem.gameObject.SetActiveRecursively(false);
        objectStartingItem.gameObject.SetActiveRecursively(false);
		
        // Set before ShowSquad and the substitute list show, so anything they place through this
        // camera uses this viewport.
        _renderCamera.rect = renderCameraLayer2Rect;
        ShowSquad();
        {
            // Stays 0 if the game mode matches none of the three cases.
            int teamNumber = 0;
            switch (GameData.ReadCurrentSelectWhichGameMode())
            {
                case GameMode.GM_Club:
                    teamNumber = GameData.ReadMyClubTeamNumber();
                    break;
                case GameMode.GM_Country:
                    teamNumber = GameData.ReadMyCountryTeamNumber();
                    break;
                case GameMode.GM_QuickPlay:
                    teamNumber = GameData.ReadQuickPlayMyTeamNumber();
                    break;
            }
            uiMySquadSubstuteList.Show(this, renderCamera, teamNumber);
        }
        // ShowSquad already enabled the buttons; this second call comes after the substitute list
        // is shown and restores every button to Normal.
        EnableButtons();
        uiMySquadShowPlayerVS.Hide();


        // When opened from the pause path, Choose Squad and Training are hidden so only the lineup
        // can change.
        if (whichCallMe == WhichCallMe.UI_GamePase)//Hide some button to user can't press
        {
            bt_ChooseSquad.gameObject.active = false;
            btChooseSquadBack.active = false;
            btChooseSquadFront.active = false;
            objectTranning.SetActiveRecursively(false);
        }
        else
        {
            // Quick play hides Training even when not opened from the pause path.
            if (GameData.ReadCurrentSelectWhichGameMode() == GameMode.GM_QuickPlay)
            {
                objectTranning.SetActiveRecursively(false);
            }
        }

        //Tutorial
        currentTutorialStage = TutorialStage.TutorialStageNULL;
        // The tutorial runs only when tutorials are on in settings and this screen's tutorial has
        // not been marked shown; the TutorialStage3_4 step saves that mark.
        if (GameData.ReadSettingTutorials() && !GameData.ReadTutorialMySquadHasShown())
            currentTutorialStage = TutorialStage.TutorialStage0_1;

        //tv mode
        if (AndroidUnityInteract.IsTVModeGame)
        {
            // TV builds use the extra control object for button navigation; other builds
            // deactivate it.
            uiMySquadMIRIZO.CreateButtonRelative();
        }
        else
        {
            uiMySquadMIRIZO.SetGameobjectActive(false);
        }
	}
	
    // Update is called once per frame
    void Update()
    {
        // Runs before the input block, so a tutorial stage that calls DisableButtons blocks input
        // in this same frame.
        DealWithTutorial();

        if (inputEnable)
        {
            if (AndroidUnityInteract.IsTVModeGame)
            {
                // In TV mode the extra control object gets its own update each frame while input
                // is enabled.
                uiMySquadMIRIZO.MyUpdate();
            }

            #region UIButton
            // Escape works like Back; isClick is cleared here so one press is handled once.
            if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
            {
                bt_Back.isClick = false;

                switch (whichCallMe)
                {
                    case WhichCallMe.UI_ChooseKits:
                        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_MySquad, UI_Manage_Message.UMM_Show_UIChooseKits);
                        break;
                    // From the pause path the team change is applied to the match team before the
                    // screen closes and the pause menu comes back.
                    case WhichCallMe.UI_GamePase:
                        SoccerPitch.GetInstance().m_dSoccerPitchData.m_pBlueTeam.ExchangeTeamMate();
                        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameBackGround, UI_Manage_Message.UMM_NULL);
                        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_MySquad, UI_Manage_Message.UMM_NULL);
                        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GamePause);
                        break;
                }
            }

            // Next either starts loading the match (from kit selection) or, from the pause path,
            // does the same as Back.
            if (bt_Next.isClick)
            {
                bt_Next.isClick = false;

                switch (whichCallMe)
                {
                    // The scene to load is set before the manager message that hides this screen
                    // and opens the loading scene.
                    case WhichCallMe.UI_ChooseKits:
                        GameLoadingControl.loadingWhichScene = LoadGameScene.Loading_Playing;
                        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_MySquad, UI_Manage_Message.UMM_Loading_GameLoadingScene);
                        break;
                    case WhichCallMe.UI_GamePase:
                        SoccerPitch.GetInstance().m_dSoccerPitchData.m_pBlueTeam.ExchangeTeamMate();
                        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameBackGround, UI_Manage_Message.UMM_NULL);
                        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_MySquad, UI_Manage_Message.UMM_NULL);
                        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GamePause);
                        break;
                }
            }
            // Opening the squad panel disables this screen's input so touches don't reach the
            // lists under the panel.
            if (bt_ChooseSquad.isClick)
            {
                bt_ChooseSquad.isClick = false;
                DisableButtons();
                uiMySquadChooseSquad.Show(this);
                if (AndroidUnityInteract.IsTVModeGame)
                {
                    uiMySquadMIRIZO.SetCurrentShowWindow(true);
                }
            }

            // Training is told this screen called it, then this screen is hidden and Training
            // shown.
            if (bt_Tranning.isClick)
            {
                bt_Tranning.isClick = false;
                UI_Training.whitchCallTrainning = WhichCallTrainning.UI_MySquad;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_MySquad, UI_Manage_Message.UMM_Show_Training);
            }
            #endregion

            #region Touch to change player
            if (Input.touchCount > 0)
            {
                // A new touch clears the drag state and checks which button lies under the finger.
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    touchedButton = false;
                    isButtonMoving = false;
                    isMovedToOtherButton = false;

                    startTime = Time.realtimeSinceStartup;
                    touchBeginPos = Input.GetTouch(0).position;
                    
                    for (int i = 0; i < uiMySquadStartingList.UI_MySquadStartingList.Length; i++)
                    {
                        if (uiMySquadStartingList.UI_MySquadStartingList[i].bt_Choose.IsPosIn(touchBeginPos))
                        {
                            touchedButton = true;
                            isButtonMoving = false;
                            chooseButtonType = ChooseWhitchButton.Starting;
                            chooseButtonNumber = i;
                            break;
                        }
                    }
                    // This loop runs after the starting loop, so when a point is inside both a
                    // starting and a substitute button, the substitute wins.
                    for (int i = 0; i < uiMySquadSubstuteList.uiMySquadSubstuteList.Length; i++)
                    {
                        if (uiMySquadSubstuteList.uiMySquadSubstuteList[i].bt_Choose.IsPosIn(touchBeginPos))
                        {
                            touchedButton = true;
                            isButtonMoving = false;
                            chooseButtonType = ChooseWhitchButton.Substutates;
                            chooseButtonNumber = i;
                            break;
                        }
                    }
                }
                // Held or moving touch over a pressed button: first wait for the hold, then let
                // the copy follow the finger.
                if (touchedButton)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved ||
                         Input.GetTouch(0).phase == TouchPhase.Stationary)
                    {
                        touchCurrentPos = Input.GetTouch(0).position;
                        touchMovePos = touchCurrentPos - touchBeginPos;
                        // Divide by screen size to get screen fractions; e.g. 40 px on a 1280 px
                        // wide screen gives 0.03125.
                        touchMovePos.x /= Screen.width;
                        touchMovePos.y /= Screen.height;

                        if (!isButtonMoving)
                        {
                            // The hold starts the drag only after ChooseButtonTime has passed
                            // since Began.
                            if (Time.realtimeSinceStartup - startTime >= ChooseButtonTime)
                            {
                                // The finger must stay within 5% of screen width and height of the
                                // start point; e.g. 80 px on 1280 px is 0.0625, which cancels the
                                // press.
                                if (Mathf.Abs(touchMovePos.x) < 0.05f && Mathf.Abs(touchMovePos.y) < 0.05f)
                                {
                                    isButtonMoving = true;
                                    isMovedToOtherButton = false;
                                    MoveToButtonNumber = -1;
                                    // The begin point is reset here, so later offsets are measured
                                    // from where the drag started, not where the touch began.
                                    touchBeginPos = touchCurrentPos;
                                    
                                    // Substitute buttons are disabled during the drag;
                                    // RecoverPlayerInfo re-enables them when the touch ends.
                                    uiMySquadSubstuteList.DisableButtons();

                                    //Show Button to Move
                                    switch (chooseButtonType)
                                    {
                                        // The source entry is hidden with its selected marker on,
                                        // and a copy with the same name, score and stand text is
                                        // placed at its position to follow the finger.
                                        case ChooseWhitchButton.Starting:
                                            uiMySquadStartingList.UI_MySquadStartingList[chooseButtonNumber].gameObject.SetActiveRecursively(false);
                                            uiMySquadStartingList.UI_MySquadStartingList[chooseButtonNumber].objectChoosed.active = true;
                                            startPosition = uiMySquadStartingList.UI_MySquadStartingList[chooseButtonNumber].transform.position;

                                            objectStartingItem.transform.position = startPosition;
                                            objectStartingItem.gameObject.SetActiveRecursively(true);
                                            objectStartingItem.textName.text = uiMySquadStartingList.UI_MySquadStartingList[chooseButtonNumber].textName.text;
                                            objectStartingItem.textScore.text = uiMySquadStartingList.UI_MySquadStartingList[chooseButtonNumber].textScore.text;
                                            objectStartingItem.textStand.text = uiMySquadStartingList.UI_MySquadStartingList[chooseButtonNumber].textStand.text;
                                            break;
                                        // Substitute entries are drawn through their own render
                                        // camera, so their position is mapped into screen
                                        // fractions for the copy.
                                        case ChooseWhitchButton.Substutates:
                                            uiMySquadSubstuteList.uiMySquadSubstuteList[chooseButtonNumber].gameObject.SetActiveRecursively(false);
                                            uiMySquadSubstuteList.uiMySquadSubstuteList[chooseButtonNumber].objectButtonChoosed.active = true;

                                            Rect r = uiMySquadSubstuteList.uiMySquadSubstuteList[chooseButtonNumber].renderCamera.rect;
                                            Vector3 pos = uiMySquadSubstuteList.uiMySquadSubstuteList[chooseButtonNumber].transform.position;
                                            // Maps the entry's position inside the camera rect
                                            // onto the whole screen; e.g. rect x 0.6688, width
                                            // 0.271 and pos.x 0.5 give 0.6688 + 0.1355 = 0.8043.
                                            startPosition = new Vector3(r.x + r.width * pos.x, r.y + r.height * pos.y, 10);

                                            objectSubStuteItem.transform.position = startPosition;
                                            objectSubStuteItem.gameObject.SetActiveRecursively(true);
                                            // The substitute copy shows without its background.
                                            objectSubStuteItem.objectBackground.active = false;
                                            objectSubStuteItem.textPlayerName.text = uiMySquadSubstuteList.uiMySquadSubstuteList[chooseButtonNumber].textPlayerName.text;
                                            objectSubStuteItem.textPlayerScore.text = uiMySquadSubstuteList.uiMySquadSubstuteList[chooseButtonNumber].textPlayerScore.text;
                                            objectSubStuteItem.textPlayerStand.text = uiMySquadSubstuteList.uiMySquadSubstuteList[chooseButtonNumber].textPlayerStand.text;
                                            break;
                                    }
                                }
                                else
                                {
                                    // Moved too far before the hold time: this touch is no longer
                                    // a drag, and the rest of it is ignored.
                                    touchedButton = false;
                                }
                            }
                        }
                        else
                        {//Button is moving
                            switch (chooseButtonType)
                            {
                                case ChooseWhitchButton.Starting:
                                    // Copy position = start plus normalized offset, so a 0.1
                                    // screen-width move shifts it by 0.1 in x.
                                    objectStartingItem.transform.position = startPosition + new Vector3(touchMovePos.x, touchMovePos.y, 0);
                                    break;
                                case ChooseWhitchButton.Substutates:
                                    objectSubStuteItem.transform.position = startPosition + new Vector3(touchMovePos.x, touchMovePos.y, 0);
                                    break;
                            }

                            // With a target already set, only a check for leaving it is done; no
                            // new target is searched until the old one is cleared.
                            if (isMovedToOtherButton)
                            {
                                //Check to see if we move too far away and roll back;
                                switch (MoveToButtonType)
                                {
                                    case ChooseWhitchButton.Starting:
                                        // The finger left the target's bounds, so the target gets
                                        // its normal look back and is cleared.
                                        if (!uiMySquadStartingList.UI_MySquadStartingList[MoveToButtonNumber].bt_Choose.IsPosIn(touchCurrentPos))
                                        {
                                            uiMySquadStartingList.UI_MySquadStartingList[MoveToButtonNumber].gameObject.SetActiveRecursively(true);
                                            uiMySquadStartingList.UI_MySquadStartingList[MoveToButtonNumber].objectChoosed.active = false;
                                            isMovedToOtherButton = false;
                                            MoveToButtonNumber = -1;
                                        }
                                        break;
                                    case ChooseWhitchButton.Substutates:
                                        if (!uiMySquadSubstuteList.uiMySquadSubstuteList[MoveToButtonNumber].bt_Choose.IsPosIn(touchCurrentPos))
                                        {
                                            uiMySquadSubstuteList.uiMySquadSubstuteList[MoveToButtonNumber].ShowGameObject();
                                            isMovedToOtherButton = false;
                                            MoveToButtonNumber = -1;
                                        }
                                        break;
                                }
                                // The comparison panel is shown only while a target is set.
                                if (!isMovedToOtherButton)
                                    uiMySquadShowPlayerVS.Hide();
                            }
                            else
                            {
                                // A dragged starter can drop on another starter (not itself) or on
                                // any substitute; a dragged substitute can drop only on a starter.
                                if (chooseButtonType == ChooseWhitchButton.Starting)
                                {
                                    // There is no break, so when bounds overlap, the last matching
                                    // button checked is the target and every match is marked.
                                    for (int i = 0; i < uiMySquadStartingList.UI_MySquadStartingList.Length; i++)
                                    {
                                        if (i != chooseButtonNumber)
                                        {
                                            if (uiMySquadStartingList.UI_MySquadStartingList[i].bt_Choose.IsPosIn(touchCurrentPos))
                                            {
                                                isMovedToOtherButton = true;
                                                MoveToButtonType = ChooseWhitchButton.Starting;
                                                MoveToButtonNumber = i;

                                                uiMySquadStartingList.UI_MySquadStartingList[MoveToButtonNumber].objectChoosed.active = true;
                                            }
                                        }
                                    }
                                    for (int i = 0; i < uiMySquadSubstuteList.uiMySquadSubstuteList.Length; i++)
                                    {
                                        if (uiMySquadSubstuteList.uiMySquadSubstuteList[i].bt_Choose.IsPosIn(touchCurrentPos))
                                        {
                                            isMovedToOtherButton = true;
                                            MoveToButtonType = ChooseWhitchButton.Substutates;
                                            MoveToButtonNumber = i;

                                            uiMySquadSubstuteList.uiMySquadSubstuteList[MoveToButtonNumber].objectButtonChoosed.active = true;
                                        }
                                    }
                                }
                                else //Substutates
                                {
                                    for (int i = 0; i < uiMySquadStartingList.UI_MySquadStartingList.Length; i++)
                                    {
                                        if (uiMySquadStartingList.UI_MySquadStartingList[i].bt_Choose.IsPosIn(touchCurrentPos))
                                        {
                                            isMovedToOtherButton = true;
                                            MoveToButtonType = ChooseWhitchButton.Starting;
                                            MoveToButtonNumber = i;

                                            uiMySquadStartingList.UI_MySquadStartingList[MoveToButtonNumber].objectChoosed.active = true;
                                        }
                                    }
                                }

                                // On the frame a target is found, the comparison panel gets both
                                // player IDs.
                                if (isMovedToOtherButton)
                                {
                                    int MoveToNumber = 0;
                                    int MoveWithNumber = 0;
                                    bool isMoveWithOtherTeam = false;
                                    // Only a starting target passes a position; for a substitute
                                    // target it stays Vector3.zero.
                                    Vector3 chooseButtonType_Position = Vector3.zero;
                                    switch (chooseButtonType)
                                    {
                                        case ChooseWhitchButton.Starting:
                                            MoveToNumber = uiMySquadStartingList.UI_MySquadStartingList[chooseButtonNumber].PlayerID;
                                            break;
                                        case ChooseWhitchButton.Substutates:
                                            MoveToNumber = uiMySquadSubstuteList.uiMySquadSubstuteList[chooseButtonNumber].ID;
                                            break;
                                    }
                                    switch (MoveToButtonType)
                                    {
                                        case ChooseWhitchButton.Starting:
                                            MoveWithNumber = uiMySquadStartingList.UI_MySquadStartingList[MoveToButtonNumber].PlayerID;
                                            chooseButtonType_Position = uiMySquadStartingList.UI_MySquadStartingList[MoveToButtonNumber].bt_Choose.transform.position;
                                            break;
                                        case ChooseWhitchButton.Substutates:
                                            // Marks that the target is on the substitute list, not
                                            // in the starting lineup.
                                            isMoveWithOtherTeam = true;
                                            MoveWithNumber = uiMySquadSubstuteList.uiMySquadSubstuteList[MoveToButtonNumber].ID;
                                            break;
                                    }
                                    uiMySquadShowPlayerVS.Show(MoveToNumber, MoveWithNumber, isMoveWithOtherTeam, chooseButtonType_Position);
                                }
                            }
                                    
                        }
                    }
                }

                // On release, swap only if a target is set; RecoverPlayerInfo then restores all
                // visuals either way.
                if (touchedButton)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        if (isMovedToOtherButton)
                        {
                            ChangePlayer(chooseButtonType, chooseButtonNumber, MoveToButtonType, MoveToButtonNumber);
                            uiMySquadShowPlayerVS.Hide();
                        }
                        RecoverPlayerInfo();
                    }
                }
            }
            #endregion

        }
    }

    /// <summary>
    /// Undoes the drag visuals: both copies are hidden, and the source and target entries are shown
    /// again if they were changed. It reads the drag fields, so it must run before the next Began
    /// resets them.
    /// </summary>
    void RecoverPlayerInfo()
    {
        objectStartingItem.gameObject.SetActiveRecursively(false);
        objectSubStuteItem.gameObject.SetActiveRecursively(false);
        // Only a started drag disabled the substitute buttons and hid the source, so only then are
        // they restored.
        if (isButtonMoving)
        {
            uiMySquadSubstuteList.EnableButtons();
            //Recover Starting or Substutates Player Show;
            switch (chooseButtonType)
            {
                case ChooseWhitchButton.Starting:
                    uiMySquadStartingList.UI_MySquadStartingList[chooseButtonNumber].gameObject.SetActiveRecursively(true);
                    uiMySquadStartingList.UI_MySquadStartingList[chooseButtonNumber].objectChoosed.active = false;
                    break;
                case ChooseWhitchButton.Substutates:
                    uiMySquadSubstuteList.uiMySquadSubstuteList[chooseButtonNumber].ShowGameObject();
                    break;
            }
        }
        // The target only got its selected marker, so clearing it and reactivating it gives back
        // its normal look.
        if (isMovedToOtherButton)
        {
            switch (MoveToButtonType)
            {
                case ChooseWhitchButton.Starting:
                    uiMySquadStartingList.UI_MySquadStartingList[MoveToButtonNumber].gameObject.SetActiveRecursively(true);
                    uiMySquadStartingList.UI_MySquadStartingList[MoveToButtonNumber].objectChoosed.active = false;
                    break;
                case ChooseWhitchButton.Substutates:
                    uiMySquadSubstuteList.uiMySquadSubstuteList[MoveToButtonNumber].ShowGameObject();
                    break;
            }
        }
    }

    /// <summary>
    /// Swaps the text of two GUIText labels through a temporary string.
    /// </summary>
    void ChangeGUIText(GUIText text1, GUIText text2)
    {
        string s = text1.text;
        text1.text = text2.text;
        text2.text = s;
    }

    /// <summary>
    /// Swaps two players in the current team data for the active game mode, updates both list
    /// entries, then saves the data back through the matching setter. Starting indexes go straight
    /// into teammatesStarting; substitute indexes are first mapped through
    /// uiMySquadSubstuteListRank.
    /// </summary>
    public void ChangePlayer(ChooseWhitchButton beginType, int beginIndex, ChooseWhitchButton endType, int endIndex)
    {
        CountryTeamProperties teamCurrentData = null;
        int OneTeamProperty = 0;
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_Club:
                teamCurrentData = ReadTeamAndPlayerData.GetTeamClubCurrentData();
                break;
            case GameMode.GM_Country:
                teamCurrentData = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
                break;
            case GameMode.GM_QuickPlay:
                teamCurrentData = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
                break;
        }
        int player1;
        int player2;

        switch (beginType)
        {
            case ChooseWhitchButton.Starting:
                switch (endType)
                {
                    case ChooseWhitchButton.Starting:
                        // Starter to starter: a plain swap of two slots in teammatesStarting, then
                        // both entries are redrawn.
                        OneTeamProperty = teamCurrentData.teammatesStarting[beginIndex];
                        teamCurrentData.teammatesStarting[beginIndex] = teamCurrentData.teammatesStarting[endIndex];
                        teamCurrentData.teammatesStarting[endIndex] = OneTeamProperty;

                        uiMySquadStartingList.UI_MySquadStartingList[beginIndex].UpdatePlayerInfo(teamCurrentData.teammatesStarting[beginIndex], uiMySquadStartingList);
                        uiMySquadStartingList.UI_MySquadStartingList[endIndex].UpdatePlayerInfo(teamCurrentData.teammatesStarting[endIndex], uiMySquadStartingList);
                        break;
                    case ChooseWhitchButton.Substutates:
                        OneTeamProperty = teamCurrentData.teammatesStarting[beginIndex];
                        // A rank below 7 indexes teammatesSubstitutes directly; 7 or more indexes
                        // otherTeammates at rank - 7, so rank 9 uses otherTeammates[2].
                        if (uiMySquadSubstuteList.uiMySquadSubstuteListRank[endIndex] < 7)
                        {
                            teamCurrentData.teammatesStarting[beginIndex] = teamCurrentData.teammatesSubstitutes[uiMySquadSubstuteList.uiMySquadSubstuteListRank[endIndex]];
                            teamCurrentData.teammatesSubstitutes[uiMySquadSubstuteList.uiMySquadSubstuteListRank[endIndex]] = OneTeamProperty;
                            // After the swap, player1 is the player now in the starting slot and
                            // player2 the one now in the substitute-side slot; each is redrawn on
                            // its own button.
                            player1 = teamCurrentData.teammatesStarting[beginIndex];
                            player2 = teamCurrentData.teammatesSubstitutes[uiMySquadSubstuteList.uiMySquadSubstuteListRank[endIndex]];
                        }
                        else
                        {
                            teamCurrentData.teammatesStarting[beginIndex] = teamCurrentData.otherTeammates[uiMySquadSubstuteList.uiMySquadSubstuteListRank[endIndex] - 7];
                            teamCurrentData.otherTeammates[uiMySquadSubstuteList.uiMySquadSubstuteListRank[endIndex] - 7] = OneTeamProperty;
                            player1 = teamCurrentData.teammatesStarting[beginIndex];
                            player2 = teamCurrentData.otherTeammates[uiMySquadSubstuteList.uiMySquadSubstuteListRank[endIndex] - 7];
                        }

                        uiMySquadStartingList.UI_MySquadStartingList[beginIndex].UpdatePlayerInfo(player1, uiMySquadStartingList);
                        uiMySquadSubstuteList.uiMySquadSubstuteList[endIndex].UpdatePlayerInfo(player2, uiMySquadSubstuteList);
                        break;
                    default:
                        break;
                }
                break;
            case ChooseWhitchButton.Substutates:
                switch (endType)
                {
                    case ChooseWhitchButton.Starting:
                        // Same rank split as above; the starter moves into the substitute-side
                        // slot, and OneTeamProperty holds the substitute until it is written into
                        // the starting slot below.
                        if (uiMySquadSubstuteList.uiMySquadSubstuteListRank[beginIndex] < 7)
                        {
                            OneTeamProperty = teamCurrentData.teammatesSubstitutes[uiMySquadSubstuteList.uiMySquadSubstuteListRank[beginIndex]];
                            teamCurrentData.teammatesSubstitutes[uiMySquadSubstuteList.uiMySquadSubstuteListRank[beginIndex]] = teamCurrentData.teammatesStarting[endIndex];
                            // Read before teammatesStarting[endIndex] is overwritten, so it is the
                            // old starter, now shown on the substitute button.
                            player1 = teamCurrentData.teammatesStarting[endIndex];

                        }
                        else
                        {
                            OneTeamProperty = teamCurrentData.otherTeammates[uiMySquadSubstuteList.uiMySquadSubstuteListRank[beginIndex] - 7];
                            teamCurrentData.otherTeammates[uiMySquadSubstuteList.uiMySquadSubstuteListRank[beginIndex] - 7] = teamCurrentData.teammatesStarting[endIndex];
                            player1 = teamCurrentData.teammatesStarting[endIndex];
                        }

                        // The saved substitute goes into the starting slot and is shown on the
                        // starting button.
                        teamCurrentData.teammatesStarting[endIndex] = OneTeamProperty;
                        player2 = OneTeamProperty;

                        uiMySquadSubstuteList.uiMySquadSubstuteList[beginIndex].UpdatePlayerInfo(player1, uiMySquadSubstuteList);
                        uiMySquadStartingList.UI_MySquadStartingList[endIndex].UpdatePlayerInfo(player2, uiMySquadStartingList);
                        break;
                    case ChooseWhitchButton.Substutates:
                        // Substitute to substitute changes nothing; the drag code never picks a
                        // substitute target for a substitute source.
                        break;
                    default:
                        break;
                }
                break;
        }
        //Save 
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_Club:
                ReadTeamAndPlayerData.SetTeamClubCurrentData(teamCurrentData);
                break;
            case GameMode.GM_Country:
                ReadTeamAndPlayerData.SetTeamCountryCurrentData(teamCurrentData);
                break;
            case GameMode.GM_QuickPlay:
                ReadTeamAndPlayerData.SetTeamQuickPlayCurrentData(teamCurrentData);
                break;
        }
    }

    /// <summary>
    /// Deactivates this object and all its children.
    /// </summary>
    public void Hide()
    {
        this.gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// Sets inputEnable, enables both lists and returns the four screen buttons to Normal.
    /// </summary>
    public void EnableButtons()
    {
        inputEnable = true;
        uiMySquadStartingList.EnableButtons();
        uiMySquadSubstuteList.EnableButtons();

        bt_Back.buttonState = ButtonState.Normal;
        bt_Next.buttonState = ButtonState.Normal;
        bt_ChooseSquad.buttonState = ButtonState.Normal;
        bt_Tranning.buttonState = ButtonState.Normal;
    }

    /// <summary>
    /// Clears inputEnable, disables both lists and sets the four screen buttons to Disable; Update
    /// then skips all input until EnableButtons.
    /// </summary>
    public void DisableButtons()
    {
        uiMySquadStartingList.DisableButtons();
        uiMySquadSubstuteList.DisableButtons();
        inputEnable = false;

        bt_Back.buttonState = ButtonState.Disable;
        bt_Next.buttonState = ButtonState.Disable;
        bt_ChooseSquad.buttonState = ButtonState.Disable;
        bt_Tranning.buttonState = ButtonState.Disable;
    }

    /// <summary>
    /// Reports whether this object is active; Show activates it and Hide deactivates it.
    /// </summary>
    public bool IsShowing()
    {
        return this.gameObject.active;
    }

    /// <summary>
    /// Fills the header flag and team name and the starting list for the active mode. The flag
    /// resource path is the mode's flag folder plus the team's flag string, and the same string
    /// supplies the name text.
    /// </summary>
    public void ShowSquad()
    {
        EnableButtons();
		// teamSquad is read from the current team data and passed to the starting list with the
		// team number.
		int teamSquad = 0;
        int teamNumber = 0;
        string temp = string.Empty;
        string name = string.Empty;
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_Club:
                teamNumber = GameData.ReadMyClubTeamNumber();

		        teamSquad =	ReadTeamAndPlayerData.GetTeamClubCurrentData().teamSquad;
                temp = ResourcesName.ClubFlagString[teamNumber];
                name = ResourcesName.ClubFlagDir + temp;
                break;
            case GameMode.GM_Country:
                teamNumber = GameData.ReadMyCountryTeamNumber();
                CountryTeamProperties pro2 = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
                // With no current country data, initial data is loaded for the team number clamped
                // to 0..31 and saved as current, so later reads find it.
                if (null == pro2)
                {
                    int ClampedTeamNumber = Mathf.Clamp(GameData.ReadMyCountryTeamNumber(), 0, 31);
                    pro2 = ReadTeamAndPlayerData.GetTeamCountryInitialData(ClampedTeamNumber);
				    ReadTeamAndPlayerData.SetTeamCountryCurrentData(pro2);
                }
                teamSquad = pro2.teamSquad;
                temp = ResourcesName.ForResourceCountryFlagString[teamNumber];
				name = ResourcesName.CountryFlagDir + temp;
                break;
            case GameMode.GM_QuickPlay:
                teamNumber = GameData.ReadQuickPlayMyTeamNumber();
			teamSquad = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData().teamSquad;

                temp = ResourcesName.ClubFlagString[teamNumber];
                name = ResourcesName.ClubFlagDir + temp;
			break;
        }
        // Null if no Texture2D exists at that resources path.
        guiTeamFlag.texture = Resources.Load(name) as Texture2D;

        // Name layout by word count: one word goes to the middle label, two words go one per line,
        // and more keep the first word on line one and join the rest on line two.
        string[] strArray = temp.Split(' ');
        if (strArray.Length == 0)
        {
            textTeamName1.text = string.Empty;
            textTeamName2.text = string.Empty;
            textTeamNameMiddle.text = string.Empty;
        }
        else if (strArray.Length == 1)
        {
            textTeamNameMiddle.text = strArray[0];
            textTeamName1.text = string.Empty;
            textTeamName2.text = string.Empty;
        }
        else if (strArray.Length == 2)
        {
            textTeamName1.text = strArray[0];
            textTeamName2.text = strArray[1];
            textTeamNameMiddle.text = string.Empty;
        }
        else
        {
            textTeamName1.text = strArray[0];
            textTeamName2.text = string.Empty;
            textTeamNameMiddle.text = string.Empty;
            // Each word gets a trailing space, so "A B C" shows "A" then "B C ".
            for (int i = 1; i < strArray.Length; i++)
                textTeamName2.text += strArray[i] + " ";
        }

        uiMySquadStartingList.Show(teamSquad, teamNumber);
    }

    /// <summary>
    /// Tutorial state machine called once per Update. Stages with an underscore set the overlay
    /// parameters, ask the manager to show the tutorial, and move to the next waiting stage.
    /// Waiting stages move on when a touch ends or, in TV mode, on mouse release or joystick A or
    /// B. The last stage marks the tutorial shown, hides it and restores input.
    /// </summary>
    void DealWithTutorial()
    {
        switch (currentTutorialStage)
        {
            case TutorialStage.TutorialStage0_1:
                // Input stays disabled through all tutorial stages until TutorialStage3_4 calls
                // EnableButtons.
                DisableButtons();
                UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
                // Overlay coordinates are screen fractions; the highlight area and blue frame
                // share the same corners here.
                UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.23f, 0.13f);
                UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.4f, 0.23f);
                UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
                UI_Tutorial.uiTutorialParameter.textNumber = 16;
                UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(-0.01f, 0.1f);
                UI_Tutorial.uiTutorialParameter.FingerShow = true;
                UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
                UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.33f, 0.06f);
                UI_Tutorial.uiTutorialParameter.CircleShow = false;
                UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
                UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.23f, 0.13f);
                UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.4f, 0.23f);
                UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
                UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
                UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
                currentTutorialStage = TutorialStage.TutorialStage1;
                break;
            case TutorialStage.TutorialStage1:
                // Touch has priority; the TV-mode checks run only when no finger is down.
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                        currentTutorialStage = TutorialStage.TutorialStage1_2;
                }
                else if (AndroidUnityInteract.IsTVModeGame)
                {
                    if (Input.GetMouseButtonUp(0) || InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
                    {
                        // The joystick click flags are cleared so the same press is not seen again
                        // by later checks.
                        InputJoystickPool.ButtonJoystickAClicked = false;
                        InputJoystickPool.ButtonJoystickBClicked = false;
                        currentTutorialStage = TutorialStage.TutorialStage1_2;
                    }
                }
                break;
            case TutorialStage.TutorialStage1_2:
                UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
                UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.02f, 0.23f);
                UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.64f, 0.885f);
                UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
                UI_Tutorial.uiTutorialParameter.textNumber = 17;
                UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(-0.03f, -0.15f);
                UI_Tutorial.uiTutorialParameter.FingerShow = true;
                UI_Tutorial.uiTutorialParameter.FingerAnimationType = 4;
                UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.15f, 0.34f);
                UI_Tutorial.uiTutorialParameter.CircleShow = false;
                UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
                UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.02f, 0.23f);
                UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.64f, 0.885f);
                UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
                UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
                UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
                currentTutorialStage = TutorialStage.TutorialStage2;
                break;
            case TutorialStage.TutorialStage2:
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                        currentTutorialStage = TutorialStage.TutorialStage2_3;
                }
                else if (AndroidUnityInteract.IsTVModeGame)
                {
                    if (Input.GetMouseButtonUp(0) || InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
                    {
                        InputJoystickPool.ButtonJoystickAClicked = false;
                        InputJoystickPool.ButtonJoystickBClicked = false;
                        currentTutorialStage = TutorialStage.TutorialStage2_3;
                    }
                }
                break;
            case TutorialStage.TutorialStage2_3:
                // This step highlights two areas side by side and shows the curved arrow instead
                // of the blue frame.
                UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowTwoArea_LeftAndRight;
                UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.288f, 0.24f);
                UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.41f, 0.42f);
                UI_Tutorial.uiTutorialParameter.ShowingArea2LeftDownPosition = new Vector2(0.66f, 0.58f);
                UI_Tutorial.uiTutorialParameter.ShowingArea2RightTopPosition = new Vector2(0.95f, 0.69f);
                UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
                UI_Tutorial.uiTutorialParameter.textNumber = 18;
                UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.5f, 0.26f);
                UI_Tutorial.uiTutorialParameter.FingerShow = true;
                UI_Tutorial.uiTutorialParameter.FingerAnimationType = 3;
                UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.68f, 0.51f);
                UI_Tutorial.uiTutorialParameter.CircleShow = false;
                UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameShow = false;
                UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.ArrowCurveShow = true;
                UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = new Vector2(0.4f, 0.4f);
                UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
                UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
                currentTutorialStage = TutorialStage.TutorialStage3;
                break;
            case TutorialStage.TutorialStage3:
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                        currentTutorialStage = TutorialStage.TutorialStage3_4;
                }
                else if (AndroidUnityInteract.IsTVModeGame)
                {
                    if (Input.GetMouseButtonUp(0) || InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
                    {
                        InputJoystickPool.ButtonJoystickAClicked = false;
                        InputJoystickPool.ButtonJoystickBClicked = false;
                        currentTutorialStage = TutorialStage.TutorialStage3_4;
                    }
                }
                break;
            case TutorialStage.TutorialStage3_4:
                // Saving the shown flag stops Show from starting the tutorial again.
                GameData.SaveTutorialMySquadHasShown(true);
                currentTutorialStage = TutorialStage.TutorialStageNULL;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Tutorial, UI_Manage_Message.UMM_NULL);
                EnableButtons();
                break;
        }
    }
}
