/*
 * Builds and scrolls the transfer market's list of buyable players, drawn by a separate camera
 * limited to a viewport rectangle. Show chooses the player IDs, either freshly from team data or
 * from the saved can-buy list. CreateItems then instantiates one row per ID, and ShowCurrentItems
 * stacks the visible rows downward from a start point. Update turns touches inside that rectangle
 * into drags of this transform, springs it back when dragged past MinY or MaxY, and treats a short
 * touch that stays on one row as a click. ClickedPlayerItemButton moves the single highlight and
 * updates the info panel; DeleteCurrentShowItem removes a row and reselects the first.
 */
using UnityEngine;

public class UI_Transfers_PlayersList : MonoBehaviour
{
    /// <summary>
    /// 整个List的显示是通过camera来显示RenderTexture进行的
    /// </summary>
    //三维显示ListItmen的CAM
    private Camera renderCam;

    /// <summary>
    /// 除去滑动之后，当前显示的球员
    /// </summary>
    //球员列表指针值
    public UI_Transfers_PlayersItem[] uiTransfersPlayersItems;//从uiTransfersPlayersAllItems中选出来的显示出来的球员信息
    /// <summary>
    /// CreateItems fills both arrays with the same references in the same order;
    /// DeleteCurrentShowItem then shrinks each one separately.
    /// </summary>
    public UI_Transfers_PlayersItem[] uiTransfersPlayersAllItems;//这个是用来储存所有球员的信息，其中只有部分是显示出来的
    public UI_Training_PlayerInfo uiTrainingPlayerInfo;
    /// <summary>
    /// 当前还可以买到的球员的数量
    /// </summary>
    //球员当前显示区域的列表值
    public int currentShowNumber;
    //站位颜色标签
    public Texture2D[] guiStandTag;
    //球员评级底色标签
    public Texture2D[] guiStandGrade;
    //球员站位标识符
    public string[] StandPositionStrings = new string[] { "",
                                                            "ST", 
                                                            "CF",
                                                            "LW",
                                                            "RW",
                                                            "CM",
                                                            "CAM",
                                                            "CDM",
                                                            "LM",
                                                            "RM",
                                                            "CB",
                                                            "LB",
                                                            "RB",
                                                            "LWB",
                                                            "RWB",
                                                            "GK"
                                                        };
    /// <summary>
    /// 球员展示的Item信息
    /// </summary>
#region ItemPara
    public TopToDownIteamPara listItemPara;
#endregion
    //最终售卖的对象相关信息
    public int[] showingPlayerID = new int[8];//对象球员的ID
    /// <summary>
    /// Set through GetTeamCurrentShowingPlayer or read from saved data; only the first
    /// showingPlayerNumber entries of showingPlayerID are used, and the array has room for eight.
    /// </summary>
    public int showingPlayerNumber;//对象球员的个数

    /// <summary>
    /// beginUniformRunTrigger drives the constant-speed return to MinY or MaxY; beginAccRunTrigger
    /// drives the velocity-and-acceleration block at the end of Update.
    /// </summary>
    bool beginAccRunTrigger;
    bool beginUniformRunTrigger;

    //Touch Property
    bool input=true;//是否允许接收触摸指令
    bool touchPictureArea; //是否触摸在图片上
    //Item点击的对象
    bool isTouchingPlayerItemButton;//是否触摸到Item，在update判断Button是否点击起作用
    /// <summary>
    /// The row under the finger when the touch began, kept so that the end of the touch can check
    /// the finger is still on the same row before counting a click.
    /// </summary>
    int touchingIndex;
    float accTime; //加速度运动的总时间
    float accCurrentTime;//当前加速度运动的时间
    float touchTime;//touch点击的总时间
    Vector3 touchBeginPosition = Vector3.zero;
    Vector3 touchEndPosition = Vector3.zero;//用于touch起始点和结束点的计算

    Vector3 accSpeed = Vector3.zero;//加速度运动的终止速度
    Vector3 acc=Vector3.zero;//加速度
    MoveTopDownState uniformMoveState;//匀速运动状态

    public int touchedIndex;//被点击的索引

    /// <summary>
    /// A value of -1 means no row is highlighted; otherwise ClickedPlayerItemButton uses it to
    /// unhighlight the previous row.
    /// </summary>
    public int beforeTouchIndex = -1;//
    Vector2 touchMovePos = Vector2.zero;//点击滑动的接口值

    /// <summary>
    /// 显示list动画
    /// </summary>
    /// <param name="_uiParent"> ui Parent</param>
    /// <param name="renderCam"> 显示list 的摄像机 </param>
    public void Show(UI_Transfers _uiParent, Camera renderCam)
    {
        // Layout values are in this list's world units as seen by renderCam: rows start at y
        // 0.872, and each following row is 0.124 lower.
        CountryTeamProperties teamClub = ReadTeamAndPlayerData.GetTeamClubCurrentData();
        listItemPara = new TopToDownIteamPara();

        // The viewport in normalized screen units runs x from 0.493 to 0.96 (width 1 - 0.493 -
        // 0.04 = 0.467) and y from 0.143 to 0.796; JudgeIfTouchInCamera accepts touches against
        // this same rectangle.
        listItemPara.camNormalizedViewPortRect = new Rect(0.493f, 0.143f, 1 - 0.493f - 0.04f, 0.653f);
        listItemPara.StartPostion = new Vector2(0.0f, 0.872f);
        listItemPara.isRecycle = false;
        listItemPara.YSpacing = -0.124f;
        listItemPara.renderCamera = renderCam;
        listItemPara.MoveSpeed = 3f;
        //3D 显示的视口范围设置
        renderCam.rect = listItemPara.camNormalizedViewPortRect;
        // While the saved flag is false, up to eight players are drawn from the club data and the
        // flag is set; later shows copy the saved can-buy count and IDs instead of drawing new
        // ones.
        if (!GameData.ReadClubModeHasRefreshedPlayer())
        {
            teamClub.GetTeamCurrentShowingPlayer(showingPlayerID, ref showingPlayerNumber, 8);
            GameData.SaveClubModeHasRefreshedPlayer(true);
        }
        else
        {
            showingPlayerNumber = GameData.ReadClubModeCurrentCanBuyNumber();
            // This call comes before the copy loop, which reads
            // GameData.Club_Mode_Current_Can_Buy_Players.
            GameData.ReadClubModeCurrentCanBuyPlayers();
            for (int i = 0; i < showingPlayerNumber; i++)
            {
                showingPlayerID[i] = GameData.Club_Mode_Current_Can_Buy_Players[i];
            }
        }
        listItemPara.ItemNumber = showingPlayerNumber;

        listItemPara.MinY = 0;
        // How far up the list can scroll. For example, 8 rows give 7*0.124 - 0.872 = -0.004,
        // clamped to 0.0001, so eight rows fit without scrolling; 10 rows give 1.116 - 0.872 =
        // 0.244.
        listItemPara.MaxY = Mathf.Max((listItemPara.ItemNumber - 1) * (-listItemPara.YSpacing) - listItemPara.StartPostion.y, 0.0001f);

        //最后结束状态最后item超出范围的偏移量控制
        listItemPara.MoveMinYOffset = -0.2f;
        // During a drag the list may go past MaxY or MinY by up to 0.2 before further movement
        // that way is refused; on release it springs back.
        listItemPara.MoveMaxYOffset = 0.2f;

        //建立球员展示的Item
        CreateItems(teamClub);
        // Highlights the first row by default; because beforeTouchIndex is -1, no earlier row is
        // unhighlighted. With no players, touchedIndex -1 marks that nothing is selected.
        if (listItemPara.ItemNumber > 0)
        {
            beforeTouchIndex = -1;
            ClickedPlayerItemButton(0);
        }
        else
        {
            beforeTouchIndex = -1;
            touchedIndex = -1;
        }

    }

    /// <summary>
    /// 建立球员Item
    /// </summary>
    /// <param name="tempProperty">显示球队属性</param>
    public void CreateItems(CountryTeamProperties tempProperty)
    {
        // Each row is parented under this object, so moving this transform scrolls every row
        // together.
        uiTransfersPlayersAllItems = new UI_Transfers_PlayersItem[listItemPara.ItemNumber];
        GameObject objTransfersPlayersItem = (GameObject)Resources.Load("UIPrefab/UI_TransfersPlayerItem");
        PlayerProperties showPlayer;
        PlayerAddProperties showPlayerAddPro;
        for (int i = 0; i < listItemPara.ItemNumber; i++)
        {
            uiTransfersPlayersAllItems[i] = ((GameObject)GameObject.Instantiate(objTransfersPlayersItem)).GetComponent<UI_Transfers_PlayersItem>();
            uiTransfersPlayersAllItems[i].transform.parent = gameObject.transform;
            //获得个人属性
            showPlayer = ReadTeamAndPlayerData.GetPlayerInitialData(showingPlayerID[i]);
            showPlayerAddPro = ReadTeamAndPlayerData.GetClubPlayerAddData(showingPlayerID[i]);
            uiTransfersPlayersAllItems[i].textPlayerName_White.text = showPlayer.name;
            uiTransfersPlayersAllItems[i].textPlayerName_Black.text = showPlayer.name;
            uiTransfersPlayersAllItems[i].textPlayerStand_White.text = showPlayer.stand;
            uiTransfersPlayersAllItems[i].textPlayerStand_Black.text = showPlayer.stand;
            uiTransfersPlayersAllItems[i].textPlayerScore_Black.text = showPlayerAddPro.GetPlayerScore(showPlayer).ToString();
            uiTransfersPlayersAllItems[i].textPlayerScore_White.text = uiTransfersPlayersAllItems[i].textPlayerScore_Black.text;
            // The stand string is mapped to an index into guiStandTag, and grade indexes
            // guiStandGrade directly, so both texture arrays must cover every value the player
            // data holds.
            uiTransfersPlayersAllItems[i].guiPlayerColor.texture = guiStandTag[UI_MySquad_SubstuteList.GetStandIndex(showPlayer.stand)];
            uiTransfersPlayersAllItems[i].guiPlayerGradeBack.texture = guiStandGrade[showPlayer.grade];
            uiTransfersPlayersAllItems[i].score = showPlayerAddPro.GetPlayerScore(showPlayer);
            uiTransfersPlayersAllItems[i].ID = showPlayer.ID;
            uiTransfersPlayersAllItems[i].grade = showPlayer.grade;
            uiTransfersPlayersAllItems[i].money = showPlayer.buyMoney;
            uiTransfersPlayersAllItems[i].points = showPlayer.buyPoint;
            uiTransfersPlayersAllItems[i].buyType = showPlayer.buyType;
            uiTransfersPlayersAllItems[i].objectLeftMoney_textPlayerMoney_White.text = showPlayer.buyMoney.ToString();
            uiTransfersPlayersAllItems[i].objectLeftMoney_textPlayerMoney_Black.text = showPlayer.buyMoney.ToString();
            uiTransfersPlayersAllItems[i].objectMiddleMoney_textPlayerMoney_White.text = showPlayer.buyMoney.ToString();
            uiTransfersPlayersAllItems[i].objectMiddleMoney_textPlayerMoney_Black.text = showPlayer.buyMoney.ToString();
            uiTransfersPlayersAllItems[i].objectRightPoint_textPlayerMoney_White.text = showPlayer.buyPoint.ToString();
            uiTransfersPlayersAllItems[i].objectRightPoint_textPlayerMoney_Black.text = showPlayer.buyPoint.ToString();
            uiTransfersPlayersAllItems[i].objectMiddlePoint_textPlayerMoney_White.text = showPlayer.buyPoint.ToString();
            uiTransfersPlayersAllItems[i].objectMiddlePoint_textPlayerMoney_Black.text = showPlayer.buyPoint.ToString();
            // Click tests for each row use the list's render camera, the same camera that draws
            // the row.
            uiTransfersPlayersAllItems[i].bt_Choose.renderCam = listItemPara.renderCamera;
        }
        // At first every created row is visible, and the visible array holds the same references
        // in the same order.
        currentShowNumber = uiTransfersPlayersAllItems.Length;
        uiTransfersPlayersItems = new UI_Transfers_PlayersItem[currentShowNumber];
        for (int i = 0; i < listItemPara.ItemNumber; i++)
        {
            uiTransfersPlayersAllItems[i].gameObject.SetActiveRecursively(false);
            uiTransfersPlayersItems[i] = uiTransfersPlayersAllItems[i];
        }
        ShowCurrentItems();
    }

    /// <summary>
    /// Hides every row, recomputes MaxY for the visible count, resets the scroll to y 0, then
    /// places row i at StartPostion.y + i*YSpacing and reshows it unselected; for example, row 3
    /// lands at 0.872 - 0.372 = 0.5. Odd rows get the gray background, even rows do not.
    /// </summary>
    private void ShowCurrentItems()
    {
        for (int i = 0; i < uiTransfersPlayersAllItems.Length; i++)
        {
            if (uiTransfersPlayersAllItems[i] != null)
            {
                uiTransfersPlayersAllItems[i].gameObject.SetActiveRecursively(false);
            }
        }
        listItemPara.MaxY = Mathf.Max((currentShowNumber - 1) * (-listItemPara.YSpacing) - listItemPara.StartPostion.y, 0.0001f);
        // The reset to 0 comes before the rows are placed because rows are positioned in world
        // coordinates; with the parent at 0, those positions match the layout.
        transform.position = new Vector3(0, 0, transform.position.z);
        //球员展示的Item
        for (int i = 0; i < currentShowNumber; i++)
        {
            uiTransfersPlayersItems[i].transform.position = new Vector3(listItemPara.StartPostion.x,
                                                                             listItemPara.StartPostion.y
                                                                                + listItemPara.YSpacing * i,
                                                                             uiTransfersPlayersItems[i].transform.position.z);
            if (i % 2 == 0)
            {
                uiTransfersPlayersItems[i].showBackground = false;
            }
            else
            {
                uiTransfersPlayersItems[i].showBackground = true;
            }
            uiTransfersPlayersItems[i].ShowGameObject(false);
        }
    }

    /// <summary>
    ///  滚动球员名单显示
    /// </summary>
    void Update()
    {
        // input gates everything below, including the return and acceleration motion, so
        // DisableButtons also freezes a list that is still moving.
        if (!input)
            return;
        //触屏处理
        //TV模式下的点击处理
        if (AndroidUnityInteract.IsTVModeGame)
        {
            // In TV mode, clicks come from the buttons' own isClick flags rather than touch
            // positions; each flag is cleared so a press is handled once.
            for (int i = 0; i < uiTransfersPlayersItems.Length; i++)
            {
                if (uiTransfersPlayersItems[i].bt_Choose.isClick == true)
                {
                    touchingIndex = i;
                    uiTransfersPlayersItems[i].bt_Choose.isClick = false;
                    ClickedPlayerItemButton(i);
                }
            }          
        }
        //不可交互时，无触控即外部触控反馈效果
        if (Input.touchCount > 0)
        {
            // A touch counts only if it begins inside the render camera's rectangle; every drag
            // and click step below checks the touchPictureArea flag set here.
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                if (JudgeIfTouchInCamera(Input.GetTouch(0).position) == true)
                {
                    touchTime = 0;
                    touchPictureArea = true;
                    touchBeginPosition = Input.GetTouch(0).position;
                    beginAccRunTrigger = false;
                    beginUniformRunTrigger = false;
                    isTouchingPlayerItemButton = false;
                    //若是在Button上，则点击Button，若在发生滑动，则不出发Button

                    for (int i = 0; i < currentShowNumber; i++)
                    {
                        // Clears any leftover click flags; if the touch falls on more than one
                        // row's button, the last matching index wins.
                        uiTransfersPlayersItems[i].bt_Choose.isClick = false;
                        if (uiTransfersPlayersItems[i].bt_Choose.IsPosIn(Input.GetTouch(0).position) == true)
                        {
                            isTouchingPlayerItemButton = true;
                            touchingIndex = i;
                        }
                    }
                }
            }
        }
        if (Input.touchCount > 0)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                if (touchPictureArea)
                {
                    touchTime += Time.deltaTime;
                    touchEndPosition = Input.GetTouch(0).position;
                    //对Item进行移动
                    float touchYDistance=Input.GetTouch(0).deltaPosition.y/(float)Screen.height;
                    if (Mathf.Abs(touchYDistance) > 0.0f)
                    {
                        if (touchYDistance > 0.0f)
                        {
                            //超出传送带的最大边界
                            if (transform.position.y < (listItemPara.MaxY + listItemPara.MoveMaxYOffset))
                                MoveAll(0, listItemPara.MoveSpeed * touchYDistance, 0);
                        }
                        else if (touchYDistance < 0.0f)
                        {
                            //超出传送带的最大边界
                            if (transform.position.y > (listItemPara.MinY + listItemPara.MoveMinYOffset))
                                MoveAll(0, listItemPara.MoveSpeed * touchYDistance, 0);
                        }
                    }
		    						//	move
                    touchMovePos = touchEndPosition - touchBeginPosition;
                    // Moving more than 5% of the screen in x or y cancels the tap, so a drag that
                    // scrolls the list does not pick the row it ends on.
                    touchMovePos.x /= (float)Screen.width;
                    touchMovePos.y /= (float)Screen.height;
                    if (Mathf.Abs(touchMovePos.x) > 0.05f || Mathf.Abs(touchMovePos.y) > 0.05f)
                    {
                        isTouchingPlayerItemButton = false;
                    }
                }
            }
        }
        if (Input.touchCount > 0)
        {
            //过滤掉多点触控
            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                if (touchPictureArea)
                {

                    // On release, the list either returns to the nearest bound if it ended beyond
                    // MaxY or MinY, or has its drag speed measured; a pending tap is then
                    // confirmed.
                    touchTime += Time.deltaTime;
                    touchPictureArea = false;
                    touchEndPosition = Input.GetTouch(0).position;

                    //如果滑动到超出的位置，则自动回滚
                    //正常滑动展示效果部分
                    //最大超出Top
                    if (transform.position.y > listItemPara.MaxY)
                    {
                        uniformMoveState = MoveTopDownState.Move_Top;
                        beginUniformRunTrigger = true;
                        beginAccRunTrigger = false;
                    }
                    //超出Down
                    else if (transform.position.y < listItemPara.MinY)
                    {
                        uniformMoveState = MoveTopDownState.Move_Down;
                        beginUniformRunTrigger = true;
                        beginAccRunTrigger = false;
                    }
                    else
                    {
                        // touchTime is held to at least 0.1 s so a very quick touch does not give
                        // a huge speed; for example, half the screen height in 0.2 s gives a speed
                        // of 2.5.
                        if (touchTime <= 0.1f)
                        {
                            touchTime = 0.1f;
                        }
                        float speed = Mathf.Abs(touchEndPosition.y - touchBeginPosition.y)
                                    / (float)Screen.height / touchTime;
                        //加速度运动，以减速为终止，生成加速度运动函数
                        if (speed > 1.0f)
                        {
                            // The start velocity is 0.5 plus a tenth of the speed, signed by drag
                            // direction: a speed of 2.5 upward gives 0.75, downward -0.75. acc.y
                            // then takes the opposite sign so the motion slows.
                            accSpeed.y = (touchEndPosition.y - touchBeginPosition.y) > 0 ? 0.5f + speed / 10.0f : -(0.5f + speed / 10.0f);//满足接口，
                            if (accSpeed.y < 0)
                            {
                                acc.y = Mathf.Abs(acc.y);
                            }
                            else
                            {
                                acc.y = -Mathf.Abs(acc.y);
                            }

                            accTime = Mathf.Abs(accSpeed.y / acc.y);
                            accCurrentTime = 0.0f;
                            beginAccRunTrigger = true;
                            beginAccRunTrigger = false;
                        }
                    }
                    //触摸在Item上时的判定
                    if (isTouchingPlayerItemButton == true)
                    {
                        // The tap counts only if the finger is still inside the same row's button
                        // on release and the drag stayed under 5% of the screen.
                        if (uiTransfersPlayersItems[touchingIndex].bt_Choose.IsPosIn(Input.GetTouch(0).position) == true)
                        {
                            ClickedPlayerItemButton(touchingIndex);
                        }
                    }
                }
            }
        }
        //匀速运动
        if (beginUniformRunTrigger)
        {
            // Moves at MoveSpeed units per second toward the bound that was passed, snaps exactly
            // onto it on the frame it crosses, then stops.
            switch (uniformMoveState)
            {
                case MoveTopDownState.Move_Top:
                    MoveAll(0, listItemPara.MoveSpeed * Time.deltaTime, 0);
                    if (transform.position.y > listItemPara.MaxY)
                    {
                        MoveAll(0, listItemPara.MaxY - transform.position.y, 0);
                        beginUniformRunTrigger = false;
                    }
                    break;
                case MoveTopDownState.Move_Down:
                    MoveAll(0, -listItemPara.MoveSpeed * Time.deltaTime, 0);
                    if (transform.position.y < listItemPara.MinY)
                    {
                        MoveAll(0, listItemPara.MinY - transform.position.y, 0);
                        beginUniformRunTrigger = false;
                    }
                    break;
            }
        }
        if (beginAccRunTrigger)
        {
            // Moves by the current velocity each frame, snaps and stops at MinY or MaxY, and
            // changes the velocity by acc.y until accTime has elapsed.
            accCurrentTime += Time.deltaTime;
            //To Top
            if (accCurrentTime < accTime)
            {
                //moveDown
                if (acc.y > 0)
                {
                    MoveAll(0, accSpeed.y * Time.deltaTime, 0);
                    if (transform.position.y < listItemPara.MinY)
                    {
                        MoveAll(0, listItemPara.MinY - transform.position.y, 0);
                        beginAccRunTrigger = false;
                    }
                }
                else
                {
                    MoveAll(0, accSpeed.y * Time.deltaTime, 0);
                    if (transform.position.y > listItemPara.MaxY)
                    {
                        MoveAll(0, listItemPara.MaxY - transform.position.y, 0);
                        beginAccRunTrigger = false;
                    }
                }
                accSpeed.y += acc.y * Time.deltaTime;
            }
            else
            {
                beginAccRunTrigger = false;
            }
        }
    }

    /// <summary>
    /// All scrolling goes through Translate on this object, which carries every row as a child.
    /// </summary>
    void MoveAll(float dx, float dy, float dz)
    {
        transform.Translate(new Vector3(dx, dy, dz));
    }

    /// <summary>
    /// 判断该位置是否在camView内
    /// </summary>
    public bool JudgeIfTouchInCamera(Vector3 pos)
    {
        // Converts the camera's normalized rect to pixels; for example, on a 1280x720 screen, x
        // runs from 631.04 to 1228.8.
        Vector2 camLeftDownPosition = new Vector2(listItemPara.renderCamera.rect.x * Screen.width,
                                                  listItemPara.renderCamera.rect.y * Screen.height);
        Vector2 camRightUpPosition = new Vector2((listItemPara.renderCamera.rect.x + listItemPara.renderCamera.rect.width) * Screen.width,
                                                  (listItemPara.renderCamera.rect.y + listItemPara.renderCamera.rect.height) * Screen.height);
        if (pos.x < camLeftDownPosition.x || pos.x > camRightUpPosition.x || pos.y < camLeftDownPosition.y || pos.y > camRightUpPosition.y)
            return false;
        return true;
    }

    public void EnableButtons()
    {
        input = true;
        // Acts on every created row, not just the visible ones, and re-enables Update through
        // input.
        for (int i = 0; i < uiTransfersPlayersAllItems.Length; i++)
        {
            uiTransfersPlayersAllItems[i].bt_Choose.buttonState = ButtonState.Normal;
        }

    }

    public void DisableButtons()
    {
        input = false;
        for (int i = 0; i < uiTransfersPlayersAllItems.Length; i++)
        {
            uiTransfersPlayersAllItems[i].bt_Choose.buttonState = ButtonState.Disable;
        }
    }
    /// <summary>
    /// 点击Button对显示影响
    /// </summary>
    /// <param name="touchingIndex"> 点击的ID </param>
    public void ClickedPlayerItemButton(int touchingIndex)
    {
        // The info panel is updated first with the row's player ID; clearing the previous
        // highlight only when beforeTouchIndex is valid lets the new row replace it.
        uiTrainingPlayerInfo.ShowCurrentCapacity(uiTransfersPlayersItems[touchingIndex].ID);
        if (beforeTouchIndex >= 0)
        {
            uiTransfersPlayersItems[beforeTouchIndex].ShowGameObject(false);
        }
        uiTransfersPlayersItems[touchingIndex].ShowGameObject(true);
        touchedIndex = touchingIndex;
        beforeTouchIndex = touchingIndex;
    }


    /// <param name="showIndex"> 
    /// 当前显示区域内的Item的ID
    /// 而不是uiTransfersPlayersItems[showIndex].ID
    ///  </param>
    public void DeleteCurrentShowItem(int showIndex)
    {
        // Rows are matched by player ID, so every row sharing that ID is dropped from the full
        // array, and the new array is sized to the number kept.
        int deleteID = uiTransfersPlayersItems[showIndex].ID;
        if (uiTransfersPlayersAllItems.Length > 0)
        {
            UI_Transfers_PlayersItem[] tempItemPointors = new UI_Transfers_PlayersItem[uiTransfersPlayersAllItems.Length - 1];
            int id = 0;
            for (int i = 0; i < uiTransfersPlayersAllItems.Length; i++)
            {
                if (deleteID != uiTransfersPlayersAllItems[i].ID)
                {
                    tempItemPointors[id] = uiTransfersPlayersAllItems[i];
                    id++;
                }
            }
            uiTransfersPlayersAllItems = new UI_Transfers_PlayersItem[id];
            for (int i = 0; i < uiTransfersPlayersAllItems.Length; i++)
            {
                uiTransfersPlayersAllItems[i] = tempItemPointors[i];
            }
        }
        else
        {
            uiTransfersPlayersAllItems = new UI_Transfers_PlayersItem[0];
        }
        //顺移对象
        Destroy(uiTransfersPlayersItems[showIndex].gameObject);
        // Shifts later visible rows down one slot; ShowCurrentItems only reads the first
        // currentShowNumber slots after the decrement.
        for (int i = showIndex; i < (currentShowNumber - 1); i++)
        {
            uiTransfersPlayersItems[i] = uiTransfersPlayersItems[i + 1];
        }
        currentShowNumber--;
        ShowCurrentItems();
        // The removed row may have been the highlighted one, so the index is reset before the
        // first remaining row is selected, and nothing is unhighlighted.
        beforeTouchIndex = -1;
        touchedIndex = -1;
        if (uiTransfersPlayersAllItems.Length > 0)
        {
            ClickedPlayerItemButton(0);
        }
    }
}
