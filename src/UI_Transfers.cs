/*
 * Runs the transfer-market screen, which shows players for sale, buys the selected one with coins
 * or points, and re-rolls the offer either free or for a points fee. Show prepares the money bar,
 * the free-refresh counter, the tutorial stage and, in TV mode, the MIRIZO panel. Update then
 * polls button flags each frame and hands off to ClickedBuy, ClickedRefreshPlayer, the store or
 * the screen that opened this one. After each change the IDs on offer are written back to GameData
 * so the same list reappears on a later visit. A tutorial state machine runs ahead of input
 * handling and keeps the buttons locked until it finishes.
 */
using UnityEngine;

/**
 * 因为发现转会窗口还有点问题，比如IJC界面，需要将IJC的能力根据现有球队中球员进行播放
 * 比如我们的球员是中锋，球队中已经有2个中锋了，那IJC界面就应该是播放锋，点击锋的时候应该现实基础图形
 * 而不是中锋的能力。
 * 这该如何做？
 *
 * 解决方法是：不写转会球员的列表，而是从文档中写死。
 * 然后每次刷新的时候需要在身上扣一定的点数
 * 还要加一个是否是第一次免费刷新的提示
 */

public class UI_Transfers : MonoInstance <UI_Transfers>, UIBase
{
    /**
     * 转会界面里面封装了一个转会用的球员列表的类
     */
    public UI_Transfers_PlayersList uiTransfersPlayersList;

    /**
     * 专会时用IJC的类
     */
    public UI_Transfer_MIRIZO uiTransferMIRIZO;

    /**
     *相机，对于只有上下关系的UI，只要求得出前一个ui 的renderCam，就可以使用注入方式
     *从而得到renderCam，否则则需要使用创建方式得到renderCam
     */
    private Camera renderCam;


    /**
     * 返回按钮
     */
    public MyButton bt_Back;
    /**
     * 购买现有的正显示的按钮
     */
    public MyButton bt_BuyNow;
    /**
     * 刷新转会列表按钮
     */
    public MyButton bt_Refresh;
    /**
     * 下一个免费刷新需要几次
     */
    public GUIText textNextRefreshNumber;
    /**
     * 如果不是免费刷新的话，需要扣点数
     */
    public GUIText textRefreshCost;
    /**
     * 当下一个为0时，则免费刷新，显示OBJECT
     */
    public GameObject objectCostFree; 
    /**
     * 如果不是，只使用正常的text
     */
    public GameObject objectCostNotFree; 
    /**
     * 所有的按钮是否都是enable状态的
     */
    private bool bt_Enable = true;
    /**
     * 每次刷新需要花费的点数
     */
    private int refreshCost = 5;
    /**
     * 是否正在这个界面被提示的
     */
    private TutorialStage currentTutorialStage;

    /**
     * 该UI被谁调用了呢？
     */
    public static WhichCallTransfer whitchCallMe = WhichCallTransfer.Career;

    public void Show(UI_Transfers_Creator _uiParent, Camera _renderCam)
    {
        // Kept for the player list, which is shown with the same camera on the next lines.
        renderCam = _renderCam;
        gameObject.SetActiveRecursively(true);
        uiTransfersPlayersList.Show(this, renderCam);
        UI_Manage.GetInstance().uiGameMoneyShow.Show();

        // A stored value of zero or less means the next refresh is free: the counter reads 0 and
        // the free badge is shown. Otherwise the count left is shown with the paid badge.
        int uiTransferRefreshLeftClubNumber = GameData.ReadTransferFreeRefreshLeftClubNumber();
        if (uiTransferRefreshLeftClubNumber <= 0)
        {
            textNextRefreshNumber.text =  "0";
            objectCostFree.SetActiveRecursively(true);
            objectCostNotFree.SetActiveRecursively(false);
        }
        else
        {
            textNextRefreshNumber.text = uiTransferRefreshLeftClubNumber.ToString();
            objectCostFree.SetActiveRecursively(false);
            objectCostNotFree.SetActiveRecursively(true);
        }
        textRefreshCost.text = refreshCost.ToString();
        

        // Reset on every Show. The tutorial only starts when tutorials are enabled in settings and
        // this screen's tutorial has not yet been marked as shown.
        currentTutorialStage = TutorialStage.TutorialStageNULL;
        if (GameData.ReadSettingTutorials() &&  GameData.ReadTutorialTransferHasShown() == false)
        {
            currentTutorialStage = TutorialStage.TutorialStage0_1;
        }

        // The MIRIZO panel is only built in TV mode; otherwise it is hidden.
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiTransferMIRIZO.CreateButtonRelative();
        }
        else
        {
            uiTransferMIRIZO.SetGameobjectActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Runs before the bt_Enable check so the tutorial can advance while DisableButtons has the
        // screen locked.
        DealWithTutorial();
        if (!bt_Enable)
        {
            return;
        }
        if (AndroidUnityInteract.IsTVModeGame)
        {
            uiTransferMIRIZO.MyUpdate();
        }

        // Escape acts like the back button. The click flag is cleared first so one click is
        // handled only once.
        if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
        {
            bt_Back.isClick = false;
            // Before leaving, the IDs still on offer are saved so the next visit rebuilds the same
            // list.
            GameData.SaveClubModeCurrentCanBuyNumber(uiTransfersPlayersList.currentShowNumber);
            for (int i = 0; i < uiTransfersPlayersList.currentShowNumber; i++)
            {
                GameData.Club_Mode_Current_Can_Buy_Players[i] = uiTransfersPlayersList.uiTransfersPlayersItems[i].ID;
            }
            GameData.SaveClubModeCurrentCanBuyPlayers();
            // whitchCallMe is a static set by the caller. Any value other than Career or
            // TeamManager saves the list but leaves this screen open.
            switch (whitchCallMe)
            {
                case WhichCallTransfer.Career:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Transfers, UI_Manage_Message.UMM_Show_UICareer);
                    break;
                case WhichCallTransfer.TeamManager:
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Transfers, UI_Manage_Message.UMM_Show_UITeamManagement);
                    break;
                default: break;
            }
        }

        if (bt_BuyNow.isClick)
        {
            bt_BuyNow.isClick = false;
            ClickedBuy();
        }

        if (bt_Refresh.isClick)
        {
            bt_Refresh.isClick = false;
            ClickedRefreshPlayer();
        }

        if (UI_Manage.GetInstance().uiGameMoneyShow.bt_MoneyAdd.isClick)
        {
            UI_Manage.GetInstance().uiGameMoneyShow.bt_MoneyAdd.isClick = false;
            // The store is told who called it and which tab to open.
            UI_Store.whichCall = WhichUIShowStore.UI_Transfers;
            UI_Store.currentWindow = StoreShowWhich.Gold;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Transfers, UI_Manage_Message.UMM_Show_Store);
        }

        if (UI_Manage.GetInstance().uiGameMoneyShow.bt_PointAdd.isClick)
        {
            UI_Manage.GetInstance().uiGameMoneyShow.bt_PointAdd.isClick = false;
            UI_Store.whichCall = WhichUIShowStore.UI_Transfers;
            UI_Store.currentWindow = StoreShowWhich.Points;
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Transfers, UI_Manage_Message.UMM_Show_Store);
        }
    }

    public void ClickedBuy()
    {
        // A purchase needs a touched row, a non-empty list and that row's chosen marker active. If
        // any of these fails, only the save at the end of the method runs.
        if (uiTransfersPlayersList.touchedIndex >= 0 && uiTransfersPlayersList.uiTransfersPlayersAllItems.Length > 0 &&
            uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].objectButtonChoosed.active)
        {
            int currentSelfCoins = GameData.ReadMySumCoins();
            int currentSelfDiamonds = GameData.ReadMySumPoints();
           
            bool buySuccess = false;
            // buyType 0 charges money in coins and 1 charges points. Type 2 tries coins first and
            // falls back to points. Example: with 100 coins and 20 points and a price of 150 coins
            // or 10 points, type 2 leaves coins at 100 and points at 10.
            switch (uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].buyType)
            {
                case 0:
                    if (currentSelfCoins >= uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].money)
                    {
                        currentSelfCoins -= uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].money;
                        GameData.SaveMySumCoins(currentSelfCoins);
                        buySuccess = true;
                    }
                    break;
                case 1:
                    if (currentSelfDiamonds >= uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].points)
                    {
                        currentSelfDiamonds -= uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].points;
                        GameData.SaveMySumPoints (currentSelfDiamonds);
                        buySuccess = true;
                    }
                    break;
                case 2:
                    if (currentSelfCoins >= uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].money)
                    {
                        currentSelfCoins -= uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].money;
                        GameData.SaveMySumCoins(currentSelfCoins);
                        buySuccess = true;
                    }
                    else if (currentSelfDiamonds >= uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].points)
                    {
                        currentSelfDiamonds -= uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].points;
                        GameData.SaveMySumPoints(currentSelfDiamonds);
                        buySuccess = true;
                    }
                    break;
            }
            
            // The money bar is refreshed whether or not anything was spent.
            UI_Manage.GetInstance().uiGameMoneyShow.UpdateCoins();
            if (buySuccess)
            {
                int buyPlayerGrade = uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].grade;
                AndroidUnityInteract.BuyPlayerSuccess();
                // The bought count is also the next free slot: with 3 players bought, the new ID
                // goes to index 3 and the count becomes 4. The array is read from storage before
                // the write so earlier entries survive the save.
                int buyedPlayerCount = GameData.ReadClubModeBuyPlayerNumber();
                
                GameData.ReadClubModeBuyPlayers();
                GameData.Club_Mode_Buy_Players[buyedPlayerCount] = uiTransfersPlayersList.uiTransfersPlayersItems[uiTransfersPlayersList.touchedIndex].ID;
                buyedPlayerCount++;
                GameData.SaveClubModeBuyPlayerNumber(buyedPlayerCount);
                GameData.SaveClubModeBuyPlayers();
                // The row is removed before the list is saved at the end of this method, so the
                // bought player is no longer on offer.
                uiTransfersPlayersList.DeleteCurrentShowItem(uiTransfersPlayersList.touchedIndex);

                if (AndroidUnityInteract.IsTVModeGame)
                {
                    uiTransferMIRIZO.ReCreateCapacity();
                }
                /***
                * add the bought player to the team's teammates.
                */
                CountryTeamProperties teamInfo = ReadTeamAndPlayerData.GetTeamClubCurrentData();
                // The teammate array has a fixed length, so it grows by one. With 3 teammates, a
                // 4-slot array takes the old IDs plus the new one and is then copied into a fresh
                // array on teamInfo.
                int lastTemmatesNumber = teamInfo.otherTeammatesNumber;
                int[] lastTemmates = new int[lastTemmatesNumber + 1];
                for (int i = 0; i < lastTemmatesNumber; i++)
                {
                    lastTemmates[i] = teamInfo.otherTeammates[i];
                }
                lastTemmates[lastTemmatesNumber] = GameData.Club_Mode_Buy_Players[buyedPlayerCount - 1];
                teamInfo.otherTeammates = new int[lastTemmatesNumber + 1];
                for (int i = 0; i < lastTemmatesNumber + 1; i++)
                {
                    teamInfo.otherTeammates[i] = lastTemmates[i];
                }
                teamInfo.otherTeammatesNumber++;
                // Written back so later reads of the club team include the new player.
                ReadTeamAndPlayerData.SetTeamClubCurrentData(teamInfo);
                GameData.SetClubBuyedPlayerGrades(buyPlayerGrade);
                AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.player_buy, buyPlayerGrade);
            }
            else
            {
                // Any failed payment, even a coin purchase, opens the store on the points tab.
                UI_Store.whichCall = WhichUIShowStore.UI_Transfers;
                UI_Store.currentWindow = StoreShowWhich.Points;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Transfers, UI_Manage_Message.UMM_Show_Store);
            }
        }
        // Runs on every call, including when the guard above failed, so the stored offer always
        // matches the rows now shown.
        GameData.SaveClubModeCurrentCanBuyNumber(uiTransfersPlayersList.currentShowNumber);
        for (int i = 0; i < uiTransfersPlayersList.currentShowNumber; i++)
        {
            GameData.Club_Mode_Current_Can_Buy_Players[i] = uiTransfersPlayersList.uiTransfersPlayersItems[i].ID;
        }
        GameData.SaveClubModeCurrentCanBuyPlayers();
    }

    public void ClickedRefreshPlayer()
    {
        // Zero or less means this refresh is free. The counter is then reset to 4 and the paid
        // badge returns.
        int nextFreeRefreshcost = GameData.ReadTransferFreeRefreshLeftClubNumber();
        if (nextFreeRefreshcost <= 0)
        {
            AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.refresh_free, 0);
            textNextRefreshNumber.text = "4";
            GameData.SaveTransferFreeRefreshLeftClubNumber(4);
            objectCostFree.SetActiveRecursively(false);
            objectCostNotFree.SetActiveRecursively(true);
        }
        else
        {
            int currentSelfDiamonds = GameData.ReadMySumPoints();
            // Without enough points for refreshCost the store opens and the current list stays as
            // it is.
            if (currentSelfDiamonds < refreshCost)
            {
                UI_Store.whichCall = WhichUIShowStore.UI_Transfers;
                UI_Store.currentWindow = StoreShowWhich.Points;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Transfers, UI_Manage_Message.UMM_Show_Store);
                return;
            }
            else
            {
                AndroidUnityInteract.FlurryTouched(AndroidUnityInteract.FlurryType.refresh_pay, 0);
                GameData.SaveMySumPoints(currentSelfDiamonds - refreshCost);
                UI_Manage.GetInstance().uiGameMoneyShow.UpdateCoins();
                textRefreshCost.text = refreshCost.ToString();
            }
        }

        // Every item object is destroyed and both arrays are dropped, so CreateItems starts from
        // an empty list.
        for (int i = 0; i < uiTransfersPlayersList.uiTransfersPlayersAllItems.Length; i++)
        {
            Destroy(uiTransfersPlayersList.uiTransfersPlayersAllItems[i].gameObject);
        }
        uiTransfersPlayersList.uiTransfersPlayersAllItems = null;
        uiTransfersPlayersList.uiTransfersPlayersItems = null;

        CountryTeamProperties teamInfo = ReadTeamAndPlayerData.GetTeamClubCurrentData();
        // Fills showingPlayerID and, through the ref argument, showingPlayerNumber for the new
        // offer. That count becomes the list length.
        teamInfo.GetTeamCurrentShowingPlayer(uiTransfersPlayersList.showingPlayerID, ref uiTransfersPlayersList.showingPlayerNumber, 8);
        uiTransfersPlayersList.listItemPara.ItemNumber = uiTransfersPlayersList.showingPlayerNumber;
        uiTransfersPlayersList.listItemPara.MinY = 0.0f;
        // MaxY is how far the list may scroll: (n-1) rows times the spacing, minus the start
        // height. Example: 5 rows, YSpacing -0.2 and start y 0.6 give 0.8 - 0.6 = 0.2. Short lists
        // give zero or less and are clamped to 0.0001.
        uiTransfersPlayersList.listItemPara.MaxY = Mathf.Max((uiTransfersPlayersList.listItemPara.ItemNumber - 1) * -uiTransfersPlayersList.listItemPara.YSpacing - uiTransfersPlayersList.listItemPara.StartPostion.y, 0.0001f);
        // Lets the list be dragged up to 0.2 past either end.
        uiTransfersPlayersList.listItemPara.MoveMinYOffset = -0.2f;
        uiTransfersPlayersList.listItemPara.MoveMaxYOffset = 0.2f;
        uiTransfersPlayersList.CreateItems(teamInfo);
        if (uiTransfersPlayersList.listItemPara.ItemNumber > 0)
        {
            // The previous touch index is cleared before row 0 is selected, so the first new
            // player starts out selected.
            uiTransfersPlayersList.beforeTouchIndex = -1;
            uiTransfersPlayersList.ClickedPlayerItemButton(0);
        }
        // Saved with the new item count so a later visit shows this refreshed offer.
        GameData.SaveClubModeCurrentCanBuyNumber(uiTransfersPlayersList.listItemPara.ItemNumber);
        for (int i = 0; i < uiTransfersPlayersList.listItemPara.ItemNumber; i++)
        {
            GameData.Club_Mode_Current_Can_Buy_Players[i] = uiTransfersPlayersList.uiTransfersPlayersItems[i].ID;
        }
        GameData.SaveClubModeCurrentCanBuyPlayers();
        if (AndroidUnityInteract.IsTVModeGame)
        {
            // In TV mode the MIRIZO panel is rebuilt after the list changes, the same as after a
            // purchase.
            uiTransferMIRIZO.ReCreateCapacity();
        }
    }

    public void Hide()
    {
        // Also hides the shared money bar that Show turned on.
        gameObject.SetActiveRecursively(false);
        UI_Manage.GetInstance().uiGameMoneyShow.Hide();
    }

    public void EnableButtons()
    {
        // bt_Enable decides whether Update reads any button. The list and the money bar are
        // switched together with this screen's own buttons.
        bt_Enable = true;
        bt_Back.buttonState = ButtonState.Normal;
        bt_BuyNow.buttonState = ButtonState.Normal;
        bt_Refresh.buttonState = ButtonState.Normal;
        uiTransfersPlayersList.EnableButtons();
        UI_Manage.GetInstance().uiGameMoneyShow.EnableButtons();
    }

    public void DisableButtons()
    {
        bt_Enable = false;
        bt_Back.buttonState = ButtonState.Disable;
        bt_BuyNow.buttonState = ButtonState.Disable;
        bt_Refresh.buttonState = ButtonState.Disable;
        uiTransfersPlayersList.DisableButtons();
        UI_Manage.GetInstance().uiGameMoneyShow.DisableButtons();
    }

    public bool IsShowing()
    {
        // Uses the root object's active flag, which Show and Hide set recursively.
        return gameObject.active;
    }
    void DealWithTutorial()
    {
        // Each setup stage fills the tutorial parameters, opens the overlay and moves on within
        // one frame. Each waiting stage then holds until a touch ends or, in TV mode with no
        // touch, until a mouse release or a joystick A or B press.
        switch (currentTutorialStage)
        {
            case TutorialStage.TutorialStage0_1:
                // Locks the screen for the whole tutorial. Only stage 3_4 unlocks it.
                DisableButtons();
                // Every field is set, even unused ones, because the parameter object is static and
                // may still hold values from another tutorial. Positions are screen fractions.
                UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
                UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.489f, 0.706f);
                UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.965f, 0.802f);
                UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
                UI_Tutorial.uiTutorialParameter.textNumber = 7;
                UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.45f, 0.3f);
                UI_Tutorial.uiTutorialParameter.FingerShow = true;
                UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
                UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.73f, 0.64f);
                UI_Tutorial.uiTutorialParameter.CircleShow = false;
                UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameShow = false;
                UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
                UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
                UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
                currentTutorialStage = TutorialStage.TutorialStage1;
                break;
            case TutorialStage.TutorialStage1:
                // Only the ended phase of the first touch advances, so a finger held down keeps
                // this step open.
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        currentTutorialStage = TutorialStage.TutorialStage1_2;
                    }
                }
                else if (AndroidUnityInteract.IsTVModeGame)
                {
                    if (Input.GetMouseButtonUp(0) || InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
                    {
                        // The joystick flags are cleared so the same press is not read again on a
                        // later frame.
                        InputJoystickPool.ButtonJoystickAClicked = false;
                        InputJoystickPool.ButtonJoystickBClicked = false;
                        currentTutorialStage = TutorialStage.TutorialStage1_2;
                    }
                }

                break;
            case TutorialStage.TutorialStage1_2:
                // The second step shows two areas side by side with text 8.
                UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowTwoArea_LeftAndRight;
                UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.489f, 0.706f);
                UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.965f, 0.802f);
                UI_Tutorial.uiTutorialParameter.ShowingArea2LeftDownPosition = new Vector2(0.065f, 0.13f);
                UI_Tutorial.uiTutorialParameter.ShowingArea2RightTopPosition = new Vector2(0.261f, 0.23f);
                UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
                UI_Tutorial.uiTutorialParameter.textNumber = 8;
                UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(-0.1f, 0.14f);
                UI_Tutorial.uiTutorialParameter.FingerShow = true;
                UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
                UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.12f, 0.04f);
                UI_Tutorial.uiTutorialParameter.CircleShow = false;
                UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameShow = false;
                UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = Vector2.zero;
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
                    {
                        currentTutorialStage = TutorialStage.TutorialStage2_3;
                    }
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
                // The third step shows two stacked areas with text 9.
                UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowTwoArea_TopAndDown;
                UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.06f, 0.24f);
                UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.47f, 0.285f);
                UI_Tutorial.uiTutorialParameter.ShowingArea2LeftDownPosition = new Vector2(0.275f, 0.13f);
                UI_Tutorial.uiTutorialParameter.ShowingArea2RightTopPosition = new Vector2(0.475f, 0.231f);
                UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
                UI_Tutorial.uiTutorialParameter.textNumber = 9;
                UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.48f, 0.03f);
                UI_Tutorial.uiTutorialParameter.FingerShow = true;
                UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
                UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.4f, 0.04f);
                UI_Tutorial.uiTutorialParameter.CircleShow = false;
                UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameShow = false;
                UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
                UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
                UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
                UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);

                currentTutorialStage = TutorialStage.TutorialStage3;
                break;
            case TutorialStage.TutorialStage3:
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Ended)
                    {
                        currentTutorialStage = TutorialStage.TutorialStage3_4;
                    }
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
                // Marked as shown before the buttons unlock, so reopening the screen does not
                // start the tutorial again.
                GameData.SaveTutorialTransferHasShown(true);
                currentTutorialStage = TutorialStage.TutorialStageNULL;
                UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Tutorial, UI_Manage_Message.UMM_NULL);
                EnableButtons();
                break;
            case TutorialStage.TutorialStageNULL:
                break;
        }
    }
}
