/*
 * Runs a team line-up screen. It loads the current team for the active game mode and fills three
 * lists: the starting eleven, the substitutes and the remaining squad. The player can hold an item
 * in one list and drag it onto a slot in another to swap the two players. Update first advances
 * the tutorial state machine. Then, only while bt_Enable is true, it handles the navigation
 * buttons and a single-touch drag gesture that shows a floating copy of the held item. On release,
 * ChangePlayer swaps the two IDs in the team data and writes them back, and RecoverPlayerInfo
 * hides the floating copies and restores the item flags.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// The three list components are handed this screen, in Show and again in every UpdatePlayerInfo
/// call, so they can call back into it.
/// </summary>
public class UI_TeamManagement : MonoInstance<UI_TeamManagement>, UIBase
{
	public UI_TeamManagementStarting11List uiTeamManagementStarting11List;
	public UI_TeamManagementSubstitutesList uiTeamManagementSubstitutesList;
	public UI_TeamManagementRemainList uiTeamManagementRemainList;
	/// <summary>
	/// These are floating copies used while dragging, one per list. Show and RecoverPlayerInfo hide
	/// them, and a copy is only positioned and filled with the held item's texts once a drag
	/// starts.
	/// </summary>
	public UI_TeamManagementStarting11Item objectStartingItem;
	public UI_TeamManagementStarting11Item objectSubStuteItem;
	public UI_TeamManagementStarting11Item objectRemainItem;
	public UI_TeamManagement_MIRIZO uiTeamManagementMIRIZO;
	
	/// <summary>
	/// This is the master switch that Update reads. When it is false, only the tutorial advances
	/// and no button or touch input is handled. Only EnableButtons and DisableButtons change it.
	/// </summary>
	private bool bt_Enable = true;
	public MyButton bt_Next;
	public MyButton bt_Back;
	public MyButton bt_Trainning;
	public MyButton bt_Store;
	public MyButton bt_Transfer;	
	
	public Texture2D[] playerTag;
	
	/// <summary>
	/// Show turns this object on when no free transfer refreshes are left, and off otherwise.
	/// </summary>
	public GameObject guiTextureGanTan;
	
	/// <summary>
	/// Counts the seconds the current touch has spent in Moved or Stationary frames since it began.
	/// It is compared with UI_MySquad.ChooseButtonTime to start a drag, and with one second to
	/// recognise a tap on the remaining list.
	/// </summary>
	private float touchTime;
	/// <summary>
	/// True while the current touch started on a list item and has not been dropped by the hold
	/// test.
	/// </summary>
	private bool touchedButton;
	/// <summary>
	/// The drag offset is measured from this point. It is set when the touch begins and moved to
	/// the finger when the drag starts, so the offset restarts at zero.
	/// </summary>
	private Vector2 touchBeginPos;
	private Vector2 touchCurrentPos;
	/// <summary>
	/// Becomes true once the hold time has passed with little movement. From then on the floating
	/// copy follows the finger and the other lists are searched for a drop target.
	/// </summary>
	private bool isButtonMoving;
	/// <summary>
	/// Holds the world position of the held item when the drag started. The floating copy is placed
	/// at this point plus the screen-fraction offset.
	/// </summary>
	private Vector3 startPosition;
	Vector2 touchMovePos;
	
	/// <summary>
	/// Records the list and the index of the item the touch began on.
	/// </summary>
	private ChooseWhitchButton chooseButtonType;
	private int chooseButtonNumber;
	
	/// <summary>
	/// Describes the drop target currently under the finger. MoveToButtonNumber is -1 whenever
	/// there is none.
	/// </summary>
	private bool isMovedToOtherButton;
	private ChooseWhitchButton MoveToButtonType;
	private int MoveToButtonNumber = -1;
	
	//guidance parameter
	TutorialStage currentTutorialStage;
	
	/// <summary>
	/// Reads the current team through the getter that matches the game mode. If the mode matches
	/// none of the three cases, thisMode stays null and is passed to the lists as it is. The
	/// floating copies are hidden before the lists are filled, so no drag image is left over from
	/// an earlier visit.
	/// </summary>
	public void Show(UI_TeamManagement_Creator _uiParent)
	{
		CountryTeamProperties thisMode = null;
		switch(GameData.ReadCurrentSelectWhichGameMode())
		{
		case GameMode.GM_Club:
			thisMode = ReadTeamAndPlayerData.GetTeamClubCurrentData();
			break;
		case GameMode.GM_Country:
			thisMode = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
			break;
		case GameMode.GM_QuickPlay:
			thisMode = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
			break;
		}
		
		objectStartingItem.gameObject.SetActiveRecursively(false);
		objectSubStuteItem.gameObject.SetActiveRecursively(false);
		objectRemainItem.gameObject.SetActiveRecursively(false);
		uiTeamManagementStarting11List.Show(this, thisMode);
		uiTeamManagementSubstitutesList.Show(this, thisMode);
		// Only the remaining list is given the parent's render camera.
		uiTeamManagementRemainList.Show(this, _uiParent.renderCamera, thisMode);
		
		// A refresh count of zero or below shows the GanTan object; any positive count hides it.
		if (GameData.ReadTransferFreeRefreshLeftClubNumber() <= 0)
		{
			guiTextureGanTan.active = true;
		}
		else
		{
			guiTextureGanTan.active = false;			
		}
		
		// The tutorial starts only when tutorials are on in settings and this screen's tutorial
		// has not yet been marked as shown. DealWithTutorial then begins at stage 0_1 on the next
		// Update.
		currentTutorialStage = TutorialStage.TutorialStageNULL;
		if (GameData.ReadSettingTutorials() && !GameData.ReadTutorialTeamManagementHasShown())
		{
			currentTutorialStage = TutorialStage.TutorialStage0_1;
		}
		
		//MIRIZO
		if (AndroidUnityInteract.IsTVModeGame)
		{
			// In TV mode, CreateButtonRelative is called on the MIRIZO helper. Otherwise its
			// object is switched off.
			uiTeamManagementMIRIZO.CreateButtonRelative();			
		}
		else 
		{
			uiTeamManagementMIRIZO.SetGameobjectActive(false);		
		}
	}
	
	/// <summary>
	/// The tutorial is handled before the bt_Enable check. This lets it keep advancing while
	/// DisableButtons has locked the rest of the screen.
	/// </summary>
	void Update()
	{
		DealWithTutorial();
		
		if (bt_Enable == false)
		{
			return;
		}
		else
		{
			if (AndroidUnityInteract.IsTVModeGame)
			{
				// MIRIZO gets its per-frame update before the remaining-list delete buttons are
				// polled.
				uiTeamManagementMIRIZO.MyUpdate();
				
			 	// A clicked delete button makes its item current, clears the click, locks the
			 	// screen and asks UI_Manage for the release-player window. The loop has no break,
			 	// so it carries on through the rest of the list in the same frame.
			 	for (int i = 0; i < uiTeamManagementRemainList.uiTeamManagementRemainList.Length; i++)
				{
					if(uiTeamManagementRemainList.uiTeamManagementRemainList[i].bt_Delete.isClick)
					{
						//在IJC情况下,同时按设计按钮,会触发点击阵证外球员
						uiTeamManagementRemainList.ShowCurrentItem = i;
						
						uiTeamManagementRemainList.uiTeamManagementRemainList[i].bt_Delete.isClick = false;
						DisableButtons();
						UI_GameWindow.gameWindowType = GameWindowType.Release_Player;
						UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
					}
				}
			}
			
			// The navigation buttons are checked in a fixed order, and only the first clicked one
			// is handled. Each clears its click flag so it is not seen again, sends a hide-this,
			// show-target message and returns, which skips touch handling for the frame. Next,
			// Back and the Escape key all lead to the career screen.
			if (bt_Next.isClick)
			{
				bt_Next.isClick = false;
				UI_Manage.GetInstance().HandleMessage( UI_Manage_Message.UMM_Hide_UITeamManagement, UI_Manage_Message.UMM_Show_UICareer );				
				return;
			}
			else if (bt_Back.isClick || Input.GetKeyDown(KeyCode.Escape))
			{
				bt_Back.isClick = false;
				UI_Manage.GetInstance().HandleMessage( UI_Manage_Message.UMM_Hide_UITeamManagement, UI_Manage_Message.UMM_Show_UICareer );				
				return;
			}
			else if (bt_Trainning.isClick)
			{
				bt_Trainning.isClick = false;
				// Training and Store learn through static fields which screen called them, and
				// Store also learns which window to open. These fields are set before the switch
				// message is sent.
				UI_Training.whitchCallTrainning = WhichCallTrainning.UI_TeamManage;
				UI_Manage.GetInstance().HandleMessage( UI_Manage_Message.UMM_Hide_UITeamManagement, UI_Manage_Message.UMM_Show_Training );				
				return;
			}
			else if (bt_Store.isClick)
			{
				bt_Store.isClick = false;
				UI_Store.whichCall = WhichUIShowStore.UI_TeamManagement;
				UI_Store.currentWindow = StoreShowWhich.Training;
				UI_Manage.GetInstance().HandleMessage( UI_Manage_Message.UMM_Hide_UITeamManagement, UI_Manage_Message.UMM_Show_Store );				
				return;
			}
			else if (bt_Transfer.isClick)
			{
				bt_Transfer.isClick = false;
				UI_Transfers.whitchCallMe = WhichCallTransfer.TeamManager;
				UI_Manage.GetInstance().HandleMessage( UI_Manage_Message.UMM_Hide_UITeamManagement, UI_Manage_Message.UMM_Show_Transfers );				
				return;
			}
			
			// Only the first touch is followed, across frames. Began picks a source item, Moved or
			// Stationary either starts or continues a drag, and Ended commits a swap or handles a
			// tap.
			if (Input.touchCount > 0) 
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					// A new touch clears all drag state before the lists are hit-tested.
					touchedButton = false;
					isButtonMoving = false;
					isMovedToOtherButton = false;
					
					touchTime = 0.0f;
					touchBeginPos = Input.GetTouch(0).position;
					
					// The three lists are tested in turn, and each loop stops at its first hit. A
					// later list can still overwrite an earlier hit, so where items overlap, the
					// remaining list wins over substitutes and substitutes win over starting.
					for (int i = 0; i < uiTeamManagementStarting11List.uiTeamManagementStarting11List.Length; i++)
					{
						if (uiTeamManagementStarting11List.uiTeamManagementStarting11List[i].bt_Choose.IsPosIn(touchBeginPos))
						{
							touchedButton = true;
							isButtonMoving = false;
							chooseButtonType = ChooseWhitchButton.Starting;
							chooseButtonNumber = i;
							break;																					
						}
					}
					
					for (int i =0; i < uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList.Length; i++)
					{
						if (uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[i].bt_Choose.IsPosIn(touchBeginPos))
						{
							touchedButton = true;
							isButtonMoving = false;
							chooseButtonType = ChooseWhitchButton.Substutates;
							chooseButtonNumber = i;
							break;																					
						}
					}
					
					for (int i=0; i < uiTeamManagementRemainList.uiTeamManagementRemainList.Length; i++)
					{
						if (uiTeamManagementRemainList.uiTeamManagementRemainList[i].bt_Choose.IsPosIn(touchBeginPos))
						{
							touchedButton = true;
							isButtonMoving = false;
							chooseButtonType = ChooseWhitchButton.otherTeamMates;
							chooseButtonNumber = i;
							break;																					
						}				
					}
				}
				
				if (touchedButton == true)
				{
					if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary)
					{
						// touchTime grows only in Moved or Stationary frames. A touch that ends
						// right after Began therefore keeps a time near zero.
						touchTime += Time.deltaTime;
						touchCurrentPos = Input.GetTouch(0).position;
						
						// The offset is turned into fractions of the screen. On a 1280 by 720
						// screen, a move of 64 by 36 pixels gives (0.05, 0.05).
						touchMovePos = touchCurrentPos - touchBeginPos;
						touchMovePos.x = touchMovePos.x / Screen.width;
						touchMovePos.y = touchMovePos.y / Screen.height;
						
						if (isButtonMoving == false)
						{
							// The hold test runs on the first frame where touchTime reaches
							// ChooseButtonTime. If the finger is then within 5% of the screen on
							// both axes, the drag starts. Otherwise touchedButton goes false for
							// the rest of the touch, so a swipe across the lists picks up no
							// player. Movement before that frame is never checked.
							if (touchTime >= UI_MySquad.ChooseButtonTime)
							{
								if (Mathf.Abs(touchMovePos.x) < 0.05f && Mathf.Abs(touchMovePos.y) < 0.05f)
								{
									isButtonMoving = true;
									isMovedToOtherButton = false;
									MoveToButtonNumber = -1;
									// Moving the begin point to the finger makes the offset zero
									// from here on, so the floating copy starts exactly on the
									// held item.
									touchBeginPos = touchCurrentPos;
									
									//防止继续点击其他按钮
									uiTeamManagementRemainList.DisableButtons();
									
									// The held item is flagged as chosen and its background is
									// hidden. The matching floating copy is placed on it and given
									// its name, score and stand texts, with each white text copied
									// from the black one.
									switch(chooseButtonType)
									{
									case ChooseWhitchButton.Starting:
									{
										uiTeamManagementStarting11List.uiTeamManagementStarting11List[chooseButtonNumber].showObjectChoosed = true;
										uiTeamManagementStarting11List.uiTeamManagementStarting11List[chooseButtonNumber].showBackground = false;
										uiTeamManagementStarting11List.uiTeamManagementStarting11List[chooseButtonNumber].ShowGameObject();
										startPosition = uiTeamManagementStarting11List.uiTeamManagementStarting11List[chooseButtonNumber].transform.position;
										objectStartingItem.transform.position = startPosition;
										
										objectStartingItem.showObjectChoosed = true;
										objectStartingItem.showBackground = false;
										objectStartingItem.ShowGameObject();
										objectStartingItem.textNameBlack.text = uiTeamManagementStarting11List.uiTeamManagementStarting11List[chooseButtonNumber].textNameBlack.text;
										objectStartingItem.textNameWhite.text = objectStartingItem.textNameBlack.text;
										objectStartingItem.textScoreBlack.text = uiTeamManagementStarting11List.uiTeamManagementStarting11List[chooseButtonNumber].textScoreBlack.text;
										objectStartingItem.textScoreWhite.text = objectStartingItem.textScoreBlack.text;
										objectStartingItem.textStandBlack.text = uiTeamManagementStarting11List.uiTeamManagementStarting11List[chooseButtonNumber].textStandBlack.text;
										objectStartingItem.textStandWhite.text = objectStartingItem.textStandBlack.text;
									}
										break;
									case ChooseWhitchButton.Substutates:
									{
										uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[chooseButtonNumber].showObjectChoosed = true;
										uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[chooseButtonNumber].showBackground = false;
										uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[chooseButtonNumber].ShowGameObject();
										startPosition = uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[chooseButtonNumber].transform.position;
										objectSubStuteItem.transform.position = startPosition;
										
										objectSubStuteItem.showObjectChoosed = true;
										objectSubStuteItem.showBackground = false;
										objectSubStuteItem.ShowGameObject();
										
										objectSubStuteItem.textNameBlack.text = uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[chooseButtonNumber].textNameBlack.text;
										objectSubStuteItem.textScoreBlack.text = uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[chooseButtonNumber].textScoreBlack.text;
										objectSubStuteItem.textStandBlack.text = uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[chooseButtonNumber].textStandBlack.text;
										objectSubStuteItem.textNameWhite.text = objectSubStuteItem.textNameBlack.text;
										objectSubStuteItem.textScoreWhite.text = objectSubStuteItem.textScoreBlack.text;
										objectSubStuteItem.textStandWhite.text = objectSubStuteItem.textStandBlack.text;
									}
										break;
									case ChooseWhitchButton.otherTeamMates:
									{
										uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].showObjectChoosed = true;
										uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].showBackground = false;
										uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].ShowGameObject();
										
										// The remaining list is drawn by its own camera, so the
										// item position is scaled into that camera's viewport
										// rect. For example, with rect x 0.6, width 0.4 and an
										// item at x 0.5, the copy starts at x 0.6 + 0.4 × 0.5 =
										// 0.8, with z fixed at 10.
										Rect showItemRect = uiTeamManagementRemainList.listItemPara.renderCamera.rect;
										Vector3 showItemPosition = uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].transform.position;
										startPosition = new Vector3(showItemRect.x + showItemRect.width * showItemPosition.x, showItemRect.y + showItemRect.height * showItemPosition.y, 10.0f);
										objectRemainItem.transform.position = startPosition;
										
										objectRemainItem.showObjectChoosed = true;
										objectRemainItem.showBackground = false;
										objectRemainItem.ShowGameObject();
										
										objectRemainItem.textNameBlack.text = uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].textNameBlack.text;
										objectRemainItem.textScoreBlack.text = uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].textScoreBlack.text;
										objectRemainItem.textStandBlack.text = uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].textStandBlack.text;
										objectRemainItem.textNameWhite.text = objectRemainItem.textNameBlack.text;
										objectRemainItem.textScoreWhite.text = objectRemainItem.textScoreBlack.text;
										objectRemainItem.textStandWhite.text = objectRemainItem.textStandBlack.text;
									}
										break;
									}
								}
								else
								{
									//防止误选球员
									touchedButton = false;
								}
							}
						}
						else
						{
							// While dragging, the source list's floating copy is placed at
							// startPosition plus the screen-fraction offset on every frame.
							switch(chooseButtonType)
							{
							case ChooseWhitchButton.Starting:
								objectStartingItem.transform.position = startPosition + new Vector3(touchMovePos.x, touchMovePos.y, 0.0f);
								break;
							case ChooseWhitchButton.Substutates:
								objectSubStuteItem.transform.position = startPosition + new Vector3(touchMovePos.x, touchMovePos.y, 0.0f);
								break;
							case ChooseWhitchButton.otherTeamMates:
								objectRemainItem.transform.position = startPosition + new Vector3(touchMovePos.x, touchMovePos.y, 0.0f);
								break;
							}
							
							// When a target is already marked, the only check is whether the
							// finger has left it. If it has, the target is redrawn through
							// ShowGameObject and cleared, so a new target can be found on a later
							// frame.
							if (isMovedToOtherButton)
							{
								switch(MoveToButtonType)
								{
								case ChooseWhitchButton.Starting:
									if (uiTeamManagementStarting11List.uiTeamManagementStarting11List[MoveToButtonNumber].bt_Choose.IsPosIn(touchCurrentPos) == false)
									{
										uiTeamManagementStarting11List.uiTeamManagementStarting11List[MoveToButtonNumber].ShowGameObject();
										isMovedToOtherButton = false;
										MoveToButtonNumber = -1;
									}
									break;
								case ChooseWhitchButton.Substutates:
									if (uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[MoveToButtonNumber].bt_Choose.IsPosIn(touchCurrentPos) == false)
									{
										uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[MoveToButtonNumber].ShowGameObject();
										isMovedToOtherButton = false;
										MoveToButtonNumber = -1;
									}
									break;
								case ChooseWhitchButton.otherTeamMates:
									if (uiTeamManagementRemainList.uiTeamManagementRemainList[MoveToButtonNumber].bt_Choose.IsPosIn(touchCurrentPos) == false)
									{
										uiTeamManagementRemainList.uiTeamManagementRemainList[MoveToButtonNumber].ShowGameObject();
										isMovedToOtherButton = false;
										MoveToButtonNumber = -1;
									}
									break;
								}
							}
							else
							{
								// With no target marked, only the two lists other than the source
								// are searched, so players can be swapped between lists but never
								// within one. A hit marks the item as the target and turns on its
								// objectChoosed directly. Both loops run, so a hit in the second
								// list overwrites one in the first.
								switch(chooseButtonType)
								{
								case ChooseWhitchButton.Starting:
									for (int i = 0; i < uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList.Length; i++)
									{
										if (uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[i].bt_Choose.IsPosIn(touchCurrentPos))
										{
											isMovedToOtherButton = true;
											MoveToButtonType = ChooseWhitchButton.Substutates;
											MoveToButtonNumber = i;
											uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[MoveToButtonNumber].objectChoosed.active = true;
											break;											
										}
									}
									
									for (int i = 0; i < uiTeamManagementRemainList.uiTeamManagementRemainList.Length; i++)
									{
										if (uiTeamManagementRemainList.uiTeamManagementRemainList[i].bt_Choose.IsPosIn(touchCurrentPos))
										{
											isMovedToOtherButton = true;
											MoveToButtonType = ChooseWhitchButton.otherTeamMates;
											MoveToButtonNumber = i;
											uiTeamManagementRemainList.uiTeamManagementRemainList[MoveToButtonNumber].objectChoosed.active = true;
											break;											
										}				
									}
									break;
								case ChooseWhitchButton.Substutates:
									for (int i = 0; i < uiTeamManagementStarting11List.uiTeamManagementStarting11List.Length; i++)
									{
										if (uiTeamManagementStarting11List.uiTeamManagementStarting11List[i].bt_Choose.IsPosIn(touchCurrentPos))
										{
											isMovedToOtherButton = true;
											MoveToButtonType = ChooseWhitchButton.Starting;
											MoveToButtonNumber = i;
											uiTeamManagementStarting11List.uiTeamManagementStarting11List[MoveToButtonNumber].objectChoosed.active = true;
											break;											
										}
									}
									
									for (int i = 0; i < uiTeamManagementRemainList.uiTeamManagementRemainList.Length; i++)
									{
										if (uiTeamManagementRemainList.uiTeamManagementRemainList[i].bt_Choose.IsPosIn(touchCurrentPos))
										{
											isMovedToOtherButton = true;
											MoveToButtonType = ChooseWhitchButton.otherTeamMates;
											MoveToButtonNumber = i;
											uiTeamManagementRemainList.uiTeamManagementRemainList[MoveToButtonNumber].objectChoosed.active = true;
											break;											
										}				
									}
									break;
								case ChooseWhitchButton.otherTeamMates:
									for (int i = 0; i < uiTeamManagementStarting11List.uiTeamManagementStarting11List.Length; i++)
									{
										if (uiTeamManagementStarting11List.uiTeamManagementStarting11List[i].bt_Choose.IsPosIn(touchCurrentPos))
										{
											isMovedToOtherButton = true;
											MoveToButtonType = ChooseWhitchButton.Starting;
											MoveToButtonNumber = i;
											uiTeamManagementStarting11List.uiTeamManagementStarting11List[MoveToButtonNumber].objectChoosed.active = true;
											break;											
										}
									}
									
									for (int i = 0; i < uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList.Length; i++)
									{
										if (uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[i].bt_Choose.IsPosIn(touchCurrentPos))
										{
											isMovedToOtherButton = true;
											MoveToButtonType = ChooseWhitchButton.Substutates;
											MoveToButtonNumber = i;
											uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[MoveToButtonNumber].objectChoosed.active = true;
											break;											
										}
									}
									break;
								}
							}
						}					
					}
				}
			
				if (touchedButton == true)
				{
					// Ended is only acted on for a touch that hit an item and was not dropped by
					// the hold test.
					if (Input.GetTouch(0).phase == TouchPhase.Ended)
					{
						if (isMovedToOtherButton)
						{
							// A drop on a marked target swaps the two players. Releasing anywhere
							// else leaves the team data unchanged.
							ChangePlayer(chooseButtonType, chooseButtonNumber, MoveToButtonType, MoveToButtonNumber);
						}
						
						//链接常规按钮和IJC按钮
						if (chooseButtonType == ChooseWhitchButton.otherTeamMates && isButtonMoving == false && touchTime < 1.0f)
						{
							// A short tap on a remaining-list item means no drag, under one second
							// of Moved or Stationary time, and a release inside the item. The
							// first such tap makes the item current. A later tap on the current
							// item that lands on its delete button locks the screen and opens the
							// release-player window.
							if (uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].bt_Choose.IsPosIn(Input.GetTouch(0).position))
							{
								if (uiTeamManagementRemainList.ShowCurrentItem != chooseButtonNumber)
								{
									uiTeamManagementRemainList.ShowCurrentItenm(chooseButtonNumber);
								}
								else 
								{
									if (uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].bt_Delete.IsPosIn(Input.GetTouch(0).position))
									{
										DisableButtons();
										UI_GameWindow.gameWindowType = GameWindowType.Release_Player;
										UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
									}
								}
							}
						}
						
						// Cleanup runs on every Ended of a tracked touch, whether or not anything
						// was swapped.
						RecoverPlayerInfo();
					}
				}
			}
		}		
	}
	
	/// <summary>
	/// Undoes the visuals of a gesture: all floating copies are hidden, and if a drag had started,
	/// the source item's chosen flag is cleared before it is redrawn. It reads isButtonMoving and
	/// the source and target fields as Update left them, so it has to run before the next Began
	/// resets them.
	/// </summary>
	void RecoverPlayerInfo()
	{
		objectStartingItem.gameObject.SetActiveRecursively(false);
		objectSubStuteItem.gameObject.SetActiveRecursively(false);
		objectRemainItem.gameObject.SetActiveRecursively(false);
		
		if (isButtonMoving == true)
		{
			// This pairs with the DisableButtons call made on the remaining list when the drag
			// started.
			uiTeamManagementRemainList.EnableButtons();
			
			switch(chooseButtonType)
			{
			case ChooseWhitchButton.Starting:
				uiTeamManagementStarting11List.uiTeamManagementStarting11List[chooseButtonNumber].showObjectChoosed = false;
				uiTeamManagementStarting11List.uiTeamManagementStarting11List[chooseButtonNumber].ShowGameObject();
				break;
			case ChooseWhitchButton.Substutates:
				uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[chooseButtonNumber].showObjectChoosed = false;
				uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[chooseButtonNumber].ShowGameObject();
				break;
			case ChooseWhitchButton.otherTeamMates:
				//防止查看技能,删除,退出球员这些窗口情况
				if (chooseButtonNumber != uiTeamManagementRemainList.ShowCurrentItem)
				{
					uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].showObjectChoosed = false;
					uiTeamManagementRemainList.uiTeamManagementRemainList[chooseButtonNumber].ShowGameObject();
				}
				break;
			}
		}
		
		// The drop target is redrawn through ShowGameObject, because its objectChoosed was turned
		// on directly while the finger hovered over it.
		if (isMovedToOtherButton == true)
		{
			switch(MoveToButtonType)
			{
			case ChooseWhitchButton.Starting:
				uiTeamManagementStarting11List.uiTeamManagementStarting11List[MoveToButtonNumber].ShowGameObject();
				break;
			case ChooseWhitchButton.Substutates:
				uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[MoveToButtonNumber].ShowGameObject();
				break;
			case ChooseWhitchButton.otherTeamMates:
				//防止查看技能,删除,退出球员这些窗口情况
				if (chooseButtonNumber != uiTeamManagementRemainList.ShowCurrentItem)
				{
					uiTeamManagementRemainList.uiTeamManagementRemainList[MoveToButtonNumber].ShowGameObject();
				}
				break;
			}		
		}		
	}
	
	/// <summary>
	/// Swaps two players between the starting, substitute and remaining arrays of the current team
	/// data. Both data writes come before the two UpdatePlayerInfo calls, because the second write
	/// reads the other item's PlayerID, and that item must still show its old player. Example:
	/// starting slot 2 shows ID 7 and substitute slot 0 shows ID 12. The swap gives
	/// teammatesStarting[2] = 12 and teammatesSubstitutes[0] = 7, then both items are refreshed
	/// from the data.
	/// </summary>
	public void ChangePlayer(ChooseWhitchButton beginType, int beginIndex, ChooseWhitchButton endType, int endIndex)
	{
		CountryTeamProperties teamPara = null;
		switch(GameData.ReadCurrentSelectWhichGameMode())
		{
		case GameMode.GM_Club:
			teamPara = ReadTeamAndPlayerData.GetTeamClubCurrentData();
			break;
		case GameMode.GM_Country:
			teamPara = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
			break;
		case GameMode.GM_QuickPlay:
			teamPara = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
			break;
		}
		
		// Only pairs from different lists change anything. A pair from the same list matches no
		// inner case, but the data is still written back below.
		switch(beginType)
		{
		case ChooseWhitchButton.Starting:
		{
			switch(endType)
			{
			case ChooseWhitchButton.Substutates:
				teamPara.teammatesStarting[beginIndex] = uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[endIndex].PlayerID;
				teamPara.teammatesSubstitutes[endIndex] = uiTeamManagementStarting11List.uiTeamManagementStarting11List[beginIndex].PlayerID;
				uiTeamManagementStarting11List.uiTeamManagementStarting11List[beginIndex].UpdatePlayerInfo(teamPara.teammatesStarting[beginIndex], this);
				uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[endIndex].UpdatePlayerInfo(teamPara.teammatesSubstitutes[endIndex], this);
				break;
			case ChooseWhitchButton.otherTeamMates:
				teamPara.teammatesStarting[beginIndex] = uiTeamManagementRemainList.uiTeamManagementRemainList[endIndex].PlayerID;
				// A remaining-list item index is not used on otherTeammates directly.
				// uiTeamManagementRemainListRank maps it to the data index, and the same mapped
				// index is used for both the write and the refresh.
				teamPara.otherTeammates[uiTeamManagementRemainList.uiTeamManagementRemainListRank[endIndex]] = uiTeamManagementStarting11List.uiTeamManagementStarting11List[beginIndex].PlayerID;
				uiTeamManagementStarting11List.uiTeamManagementStarting11List[beginIndex].UpdatePlayerInfo(teamPara.teammatesStarting[beginIndex], this);
				uiTeamManagementRemainList.uiTeamManagementRemainList[endIndex].UpdatePlayerInfo(teamPara.otherTeammates[uiTeamManagementRemainList.uiTeamManagementRemainListRank[endIndex]], this);
				break;
			}		
		}
			break;
		case ChooseWhitchButton.Substutates:
		{
			switch(endType)
			{
			case ChooseWhitchButton.Starting:
				teamPara.teammatesSubstitutes[beginIndex] = uiTeamManagementStarting11List.uiTeamManagementStarting11List[endIndex].PlayerID;
				teamPara.teammatesStarting[endIndex] = uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[beginIndex].PlayerID;
				uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[beginIndex].UpdatePlayerInfo(teamPara.teammatesSubstitutes[beginIndex], this);
				uiTeamManagementStarting11List.uiTeamManagementStarting11List[endIndex].UpdatePlayerInfo(teamPara.teammatesStarting[endIndex], this);
				break;
			case ChooseWhitchButton.otherTeamMates:
				teamPara.teammatesSubstitutes[beginIndex] = uiTeamManagementRemainList.uiTeamManagementRemainList[endIndex].PlayerID;
				teamPara.otherTeammates[uiTeamManagementRemainList.uiTeamManagementRemainListRank[endIndex]] = uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[beginIndex].PlayerID;
				uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[beginIndex].UpdatePlayerInfo(teamPara.teammatesSubstitutes[beginIndex], this);
				uiTeamManagementRemainList.uiTeamManagementRemainList[endIndex].UpdatePlayerInfo(teamPara.otherTeammates[uiTeamManagementRemainList.uiTeamManagementRemainListRank[endIndex]], this);
				break;
			}		
		}
			break;
		case ChooseWhitchButton.otherTeamMates:
		{
			switch(endType)
			{
			case ChooseWhitchButton.Starting:
				teamPara.otherTeammates[uiTeamManagementRemainList.uiTeamManagementRemainListRank[beginIndex]] = uiTeamManagementStarting11List.uiTeamManagementStarting11List[endIndex].PlayerID;
				teamPara.teammatesStarting[endIndex] = uiTeamManagementRemainList.uiTeamManagementRemainList[beginIndex].PlayerID;
				uiTeamManagementRemainList.uiTeamManagementRemainList[beginIndex].UpdatePlayerInfo(teamPara.otherTeammates[uiTeamManagementRemainList.uiTeamManagementRemainListRank[beginIndex]], this);
				uiTeamManagementStarting11List.uiTeamManagementStarting11List[endIndex].UpdatePlayerInfo(teamPara.teammatesStarting[endIndex], this);
				break;
			case ChooseWhitchButton.Substutates:	
				teamPara.otherTeammates[uiTeamManagementRemainList.uiTeamManagementRemainListRank[beginIndex]] = uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[endIndex].PlayerID;
				teamPara.teammatesSubstitutes[endIndex] = uiTeamManagementRemainList.uiTeamManagementRemainList[beginIndex].PlayerID;
				uiTeamManagementRemainList.uiTeamManagementRemainList[beginIndex].UpdatePlayerInfo(teamPara.otherTeammates[uiTeamManagementRemainList.uiTeamManagementRemainListRank[beginIndex]], this);
				uiTeamManagementSubstitutesList.uiTeamManagementSubstituteList[endIndex].UpdatePlayerInfo(teamPara.teammatesSubstitutes[endIndex], this);
				break;
			}		
		}			
			break;
		}
		
		// The changed team is written back through the setter for the same game mode it was read
		// from.
		switch(GameData.ReadCurrentSelectWhichGameMode())
		{
		case GameMode.GM_Club:
			ReadTeamAndPlayerData.SetTeamClubCurrentData(teamPara);
			break;
		case GameMode.GM_Country:
			ReadTeamAndPlayerData.SetTeamCountryCurrentData(teamPara);
			break;
		case GameMode.GM_QuickPlay:
			ReadTeamAndPlayerData.SetTeamQuickPlayCurrentData(teamPara);
			break;
		}
	}
	
	/// <summary>
	/// The current item index is read before the list deletes its player. This way MIRIZO, in TV
	/// mode, is told the index that was current when the delete was made.
	/// </summary>
	public void DeleteCurrentPlayer()
	{
		int currentShowItem = uiTeamManagementRemainList.ShowCurrentItem;
		uiTeamManagementRemainList.DeleteCurrentPlayer();
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiTeamManagementMIRIZO.DeleteCurrentRemainPlayer(currentShowItem);
		}
	}
	
	/// <summary>
	/// Switches off the whole screen object and its children. IsShowing reads that same active
	/// flag.
	/// </summary>
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	/// <summary>
	/// Sets every navigation button back to Normal, sets bt_Enable so Update handles input again,
	/// and enables the three lists. In TV mode, the shared joystick input pool is also cleared on
	/// each call.
	/// </summary>
	public void EnableButtons()
	{
		bt_Next.buttonState = ButtonState.Normal;
		bt_Back.buttonState = ButtonState.Normal;
		bt_Trainning.buttonState = ButtonState.Normal;
		bt_Store.buttonState = ButtonState.Normal;
		bt_Transfer.buttonState = ButtonState.Normal;
		
		bt_Enable = true;
		uiTeamManagementStarting11List.EnableButtons();
		uiTeamManagementSubstitutesList.EnableButtons();
		uiTeamManagementRemainList.EnableButtons();
		
		//MIRIZO
		if (AndroidUnityInteract.IsTVModeGame)
		{
			InputJoystickPool.ClearInputPool();
		}
	}
	
	/// <summary>
	/// This is the counterpart of EnableButtons. bt_Enable goes false, so from the next Update only
	/// the tutorial runs, and the navigation buttons and all three lists are set to disabled.
	/// </summary>
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Next.buttonState = ButtonState.Disable;
		bt_Back.buttonState = ButtonState.Disable;
		bt_Trainning.buttonState = ButtonState.Disable;
		bt_Store.buttonState = ButtonState.Disable;
		bt_Transfer.buttonState = ButtonState.Disable;
		
		uiTeamManagementStarting11List.DisableButtons();
		uiTeamManagementSubstitutesList.DisableButtons();
		uiTeamManagementRemainList.DisableButtons();		
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
	
	/// <summary>
	/// Runs one step per frame. Stages 0_1, 1_2, 2_3 and 3_4 each fill
	/// UI_Tutorial.uiTutorialParameter, ask UI_Manage to show the tutorial and move at once to
	/// waiting stage 1, 2, 3 or 4. Each waiting stage waits for a release before moving on. The
	/// full order is 0_1, 1, 1_2, 2, 2_3, 3, 3_4, 4, 4_5, then NULL, where nothing more happens.
	/// </summary>
	private void DealWithTutorial()
	{
		switch(currentTutorialStage)
		{
		case TutorialStage.TutorialStage0_1:			
			// The screen stays locked for the whole tutorial, and only stage 4_5 unlocks it.
			DisableButtons();
		
			//根据变量需求可单独赋值
			UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowTwoArea_LeftAndRight;
			
			// Two areas are set for the left-and-right mode. Every setup stage assigns all the
			// fields, so no value from an earlier stage carries over in the shared static
			// parameter object.
			UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.037f, 0.74f);
			UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.275f, 0.81f);
			UI_Tutorial.uiTutorialParameter.ShowingArea2LeftDownPosition = new Vector2(0.30f, 0.725f);
			UI_Tutorial.uiTutorialParameter.ShowingArea2RightTopPosition = new Vector2(0.555f, 0.82f);
			
			UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
			UI_Tutorial.uiTutorialParameter.textNumber = 3;
			UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(-0.01f, 0.34f);
			UI_Tutorial.uiTutorialParameter.FingerShow = true;
			UI_Tutorial.uiTutorialParameter.FingerAnimationType = 2;
			UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.2097f, 0.65f);
			UI_Tutorial.uiTutorialParameter.CircleShow = false;
			UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;
			UI_Tutorial.uiTutorialParameter.BlueFrameShow = false;
			UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = Vector2.zero;
			UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = Vector2.zero;
			
			UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
			UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = new Vector2(0.3300f,0.72f);
			
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
			currentTutorialStage = TutorialStage.TutorialStage1;
			break;
		case TutorialStage.TutorialStage1:
			// A touch release moves on. With no touch present in TV mode, a mouse release or a
			// joystick A or B click also moves on, and the joystick flags are cleared so the same
			// click is not counted again.
			if (Input.touchCount > 0)
			{			        
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					currentTutorialStage = TutorialStage.TutorialStage1_2;
				}
			}
			else if (AndroidUnityInteract.IsTVModeGame)
			{				
				if ((Input.GetMouseButtonUp(0) == true) || (InputJoystickPool.ButtonJoystickAClicked == true) || (InputJoystickPool.ButtonJoystickBClicked == true))
				{
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
					
					currentTutorialStage = TutorialStage.TutorialStage1_2;
				}
			}
			
			break;
		case TutorialStage.TutorialStage1_2:			
			//根据变量需求可单独赋值
			UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
			
			// The single-area stages 1_2, 2_3 and 3_4 share the x range 0.30 to 0.545 and use
			// adjacent y bands: 0.29–0.37, 0.205–0.29 and 0.12–0.205. Each stage's blue frame is
			// set to the same box as its highlighted area.
			UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.30f, 0.29f);
			UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.545f, 0.37f);			
			
			UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
			UI_Tutorial.uiTutorialParameter.textNumber = 4;
			UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.05f, 0.28f);
			UI_Tutorial.uiTutorialParameter.FingerShow = true;
			UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
			UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.480f, 0.220f);
			UI_Tutorial.uiTutorialParameter.CircleShow = false;
			UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;					
			UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
			UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.30f, 0.29f);
			UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.545f, 0.37f);
			
			UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
			UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;
			
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
			currentTutorialStage = TutorialStage.TutorialStage2;
			break;
		// This uses the same release check as stage 1 and leads to stage 2_3.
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
				if ((Input.GetMouseButtonUp(0) == true) || (InputJoystickPool.ButtonJoystickAClicked == true) || (InputJoystickPool.ButtonJoystickBClicked == true))
				{
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
					
					currentTutorialStage = TutorialStage.TutorialStage2_3;
				}
			}
			break;
		case TutorialStage.TutorialStage2_3:	
			//根据变量需求可单独赋值
			UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
			
			UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.30f, 0.205f);
			UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.545f, 0.29f);			
			
			UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
			UI_Tutorial.uiTutorialParameter.textNumber = 5;
			UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.14f, 0.26f);
			UI_Tutorial.uiTutorialParameter.FingerShow = true;
			UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
			UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.480f, 0.120f);
			UI_Tutorial.uiTutorialParameter.CircleShow = false;
			UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;					
			UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
			UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.30f, 0.205f);
			UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.545f, 0.29f);
			
			UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
			UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;	
			
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
			currentTutorialStage = TutorialStage.TutorialStage3;
			break;
		// This uses the same release check as stage 1 and leads to stage 3_4.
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
				if ((Input.GetMouseButtonUp(0) == true) || (InputJoystickPool.ButtonJoystickAClicked == true) || (InputJoystickPool.ButtonJoystickBClicked == true))
				{
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
					
					currentTutorialStage = TutorialStage.TutorialStage3_4;
				}
			}
			break;
		case TutorialStage.TutorialStage3_4:			
			//根据变量需求可单独赋值
			UI_Tutorial.uiTutorialParameter.CurrentShowMode = UITurialShowMode.ShowOneArea;
			
			UI_Tutorial.uiTutorialParameter.ShowingArea1LeftDownPosition = new Vector2(0.30f, 0.12f);
			UI_Tutorial.uiTutorialParameter.ShowingArea1RightTopPosition = new Vector2(0.545f, 0.205f);			
			
			UI_Tutorial.uiTutorialParameter.guiBackAlpha = 0.72f;
			UI_Tutorial.uiTutorialParameter.textNumber = 6;
			UI_Tutorial.uiTutorialParameter.textPosition = new Vector2(0.15f, 0.18f);
			UI_Tutorial.uiTutorialParameter.FingerShow = true;
			UI_Tutorial.uiTutorialParameter.FingerAnimationType = 1;
			UI_Tutorial.uiTutorialParameter.FingerPosition = new Vector2(0.480f, 0.040f);
			UI_Tutorial.uiTutorialParameter.CircleShow = false;
			UI_Tutorial.uiTutorialParameter.CirclePosition = Vector2.zero;					
			UI_Tutorial.uiTutorialParameter.BlueFrameShow = true;
			UI_Tutorial.uiTutorialParameter.BlueFrameLeftDownPosition = new Vector2(0.30f, 0.12f);
			UI_Tutorial.uiTutorialParameter.BlueFrameRightTopPosition = new Vector2(0.545f, 0.205f);
			
			UI_Tutorial.uiTutorialParameter.ArrowCurveShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowCurvePosition = Vector2.zero;
			UI_Tutorial.uiTutorialParameter.ArrowStraightShow = false;
			UI_Tutorial.uiTutorialParameter.ArrowStraightPosition = Vector2.zero;		
			
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_Tutorial);
			currentTutorialStage = TutorialStage.TutorialStage4;
			break;
		// This uses the same release check as stage 1 and leads to the closing stage 4_5.
		case TutorialStage.TutorialStage4:
			if (Input.touchCount > 0)
			{			        
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					currentTutorialStage = TutorialStage.TutorialStage4_5;
				}
			}
			else if (AndroidUnityInteract.IsTVModeGame)
			{				
				if ((Input.GetMouseButtonUp(0) == true) || (InputJoystickPool.ButtonJoystickAClicked == true) || (InputJoystickPool.ButtonJoystickBClicked == true))
				{
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
					
					currentTutorialStage = TutorialStage.TutorialStage4_5;
				}
			}
			break;
		case TutorialStage.TutorialStage4_5:				
			// In a single frame, the tutorial is saved as shown so Show will not start it again,
			// the tutorial is hidden, and the screen is unlocked.
			GameData.SaveTutorialTeamManagementHasShown(true);
			
			currentTutorialStage = TutorialStage.TutorialStageNULL;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_Tutorial, UI_Manage_Message.UMM_NULL);
			EnableButtons();
			
			break;
		// With no tutorial active there is nothing to do, and Update goes on to its normal input
		// handling.
		case TutorialStage.TutorialStageNULL:
			break;
		}
	}
}
