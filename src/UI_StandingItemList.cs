/*
 * Shows the club-mode standings as a vertically scrolling list of prefab rows drawn by one camera.
 * Show sets the scroll limits, restricts the camera to a viewport rectangle and calls CreateItems,
 * which fills one row per rank from GameData and stacks the rows under this object. Update scrolls
 * by translating this object, so every row moves together. A touch that begins inside the viewport
 * drags the list, and on release a list pushed past MinY or MaxY is set back onto that bound. Show
 * must run before CreateItems or Update, since both read listItemPara and the row array that Show
 * allocates.
 */
using UnityEngine;

public class UI_StandingItemList : MonoBehaviour {

	public UI_Standing uiStanding;
	TopToDownIteamPara listItemPara;
	
	/// <summary>
	/// One row per rank, with index 0 at the top; Show allocates it with ItemNumber entries.
	/// </summary>
	public UI_StandingItem[] uiStandingItemList;
	
	
	// 是否开始加速滚动
	bool beginAccRunTrigger = false;
	// 是否开始匀速滚动
	bool beginUniformRunTrigger = false;
	// 判断是否在图片区域滚动
	bool touchPictureArea = false;
	// 控制急速减速动画用
	float accTime = 0;
	/// <summary>
	/// Time elapsed since the inertial scroll started; that scroll stops once this reaches accTime.
	/// </summary>
	float accCurrentTime = 0;
	// 触摸时间
	float touchTime = 0;
	// 记录起始点
	Vector3 touchBeginPosition = Vector3.zero;
	// 记录结束点
	Vector3 touchEndPosition = Vector3.zero;
	// 移动控制
	MoveTopDownState uniformMoveState = MoveTopDownState.Move_NULL;
	/// <summary>
	/// Per-second velocity and its per-second change for the inertial scroll; only the y components
	/// are used.
	/// </summary>
	Vector3 accSpeed = Vector3.zero;
	Vector3 acc = Vector3.zero;


	public void Show (UI_Standing _uiStanding, Camera renderCamera)
	{
		listItemPara = new TopToDownIteamPara ();
		
		// list
		listItemPara.camNormalizedViewPortRect = new Rect (0.023f, 0.13f, 0.956f, 0.65f);
		listItemPara.isRecycle = false;
		// Negative spacing stacks each row 0.18 units below the previous one, so row i sits at y =
		// -0.18 * i.
		listItemPara.YSpacing = -0.18f;
		listItemPara.ItemNumber = GameConst.ClubModeSumNumber;
		listItemPara.renderCamera = renderCamera;
		listItemPara.StartPostion = new Vector2 (0, 0);
		listItemPara.MoveSpeed = 3.0f;
		listItemPara.MinY = 0;
		// MaxY is how far the list may be raised to bring the last rows into view. With 20 rows it
		// is 19 * 0.18 - 0.82 = 2.6. MinY 0 is the resting position, with row 0 at StartPostion.
		listItemPara.MaxY = (listItemPara.ItemNumber - 1) * (-listItemPara.YSpacing) - 0.82f;
		
		// A drag may overshoot each bound by 0.2 units; on release the list is put back on the
		// bound.
		listItemPara.MoveMinYOffset = -0.2f;		// 最小滚动边 上
		listItemPara.MoveMaxYOffset = 0.2f;		// 最小滚动边 下
		
		uiStanding = _uiStanding;

		// JudgeIfTouchInCamera reads this same rect, so a drag can only start inside the visible
		// list area.
		listItemPara.renderCamera.rect = listItemPara.camNormalizedViewPortRect;
		
		uiStandingItemList = new UI_StandingItem[listItemPara.ItemNumber];
				
		CreateItems ();
	}


	/// <summary>
	/// Call only after Show, which sets ItemNumber and allocates uiStandingItemList. Each call
	/// instantiates a fresh set of rows.
	/// </summary>
	public void CreateItems ()
	{
		int myTeamNumber = GameData.ReadMyClubTeamNumber ();
		
		// These reads come before the loop, which indexes the club_mode arrays.
		GameData.ReadClubModeLastRanking();
		GameData.ReadClubModeTeamCurrentRanking();
		GameData.ReadClubModeCurrentRanking();
		
		GameData.ReadClubModeW();
		GameData.ReadClubModeD();
		GameData.ReadClubModeL();
		GameData.ReadClubModeGA();
		GameData.ReadClubModeGF();
		
		Object obj = Resources.Load ("UIPrefab/UI_StandingItem");
		for (int i = 0; i < listItemPara.ItemNumber; i++) {
			uiStandingItemList [i] = (Object.Instantiate (obj) as GameObject).GetComponent<UI_StandingItem> ();
			uiStandingItemList [i].renderCamera = this.listItemPara.renderCamera;
			uiStandingItemList [i].transform.parent = this.gameObject.transform;
			
			// The ranking array maps rank i to a team index; every stat below is looked up by that
			// team index, not by rank.
			int teamFlagNumber = GameData.club_mode_current_ranking[i];
			uiStandingItemList [i].guiTeamFlag.texture = Resources.Load (ResourcesName.ClubFlagDir + ResourcesName.ClubFlagString [teamFlagNumber]) as Texture2D;
			uiStandingItemList [i].textRanking.text = (i + 1).ToString ();
			uiStandingItemList [i].textTeamName.text = ResourcesName.ClubFlagString [teamFlagNumber];
			uiStandingItemList [i].textW.text = GameData.club_mode_W[teamFlagNumber].ToString();
			uiStandingItemList [i].textD.text = GameData.club_mode_D[teamFlagNumber].ToString();
			uiStandingItemList [i].textL.text = GameData.club_mode_L[teamFlagNumber].ToString();
			uiStandingItemList [i].textGD.text = (GameData.club_mode_GF[teamFlagNumber] - GameData.club_mode_GA[teamFlagNumber]).ToString();
			// Three points per win and one per draw: 5 wins and 2 draws give 17.
			uiStandingItemList [i].textPoints.text = (GameData.club_mode_W[teamFlagNumber] * 3 + GameData.club_mode_D[teamFlagNumber]).ToString();
			
			// Positive means the team climbed: last rank 5 and current rank 3 give -(3 - 5) = 2,
			// shown as up 2.
			int changeR = -((GameData.club_mode_team_current_ranking[teamFlagNumber] - GameData.club_mode_team_last_ranking[teamFlagNumber]));
			if (changeR > 0) {
				uiStandingItemList[i].showUpDown = ShowRankingUpDown.ShowUp;
				uiStandingItemList [i].textRankingLittle.text = changeR.ToString ();	
			} else if (changeR < 0) {
				uiStandingItemList[i].showUpDown = ShowRankingUpDown.ShowDown;
				uiStandingItemList [i].textRankingLittle.text = Mathf.Abs (changeR).ToString ();
			} else {
				uiStandingItemList[i].showUpDown = ShowRankingUpDown.ShowNull;
				uiStandingItemList [i].textRankingLittle.text = string.Empty;
			}
			
			// Even positions (0, 2, 4, ...) get the striped background.
			if (i % 2 == 0) {
				uiStandingItemList [i].showBackground = true;
			} else {
				uiStandingItemList [i].showBackground = false;
			}
			
			if (myTeamNumber == teamFlagNumber) {
				uiStandingItemList [i].ShowMyTeamBack = true;	
			} else {
				uiStandingItemList [i].ShowMyTeamBack = false;	
			}
			
			uiStandingItemList [i].ShowGameObject ();
			// Row i is placed YSpacing * i below StartPostion; z is kept from the prefab.
			uiStandingItemList [i].transform.position = new Vector3 (listItemPara.StartPostion.x, listItemPara.StartPostion.y + listItemPara.YSpacing * i, uiStandingItemList [i].transform.position.z);
		}
	}
	
	void Update ()
	{
		
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {
				// Only a touch that begins inside the viewport arms dragging. Touches elsewhere
				// leave touchPictureArea false, so their moves and release are ignored.
				if (JudgeIfTouchInCamera (Input.GetTouch (0).position)) {
					touchTime = 0;
					touchPictureArea = true;
					touchBeginPosition = Input.GetTouch (0).position;
					beginAccRunTrigger = false;
					beginUniformRunTrigger = false;
				}
			}
		}
		
		// **********************************************************************************************
		// ********** 滑动触控控制 -- 对应iPhone/iPod **************************************************
		// **********************************************************************************************(iPhone)
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Moved) {
				if (touchPictureArea) {
					// touchTime grows only on Moved frames and on the release frame, so a finger
					// held still adds nothing.
					touchTime += Time.deltaTime;
					// The drag is scaled to screen height: a 50-pixel upward move on a 1000-pixel
					// screen gives 0.05, which moves the list 3 * 0.05 = 0.15 units up.
					float moveDirectValue = (Input.GetTouch (0).deltaPosition.y / Screen.height);
					if (Mathf.Abs (moveDirectValue) > 0) {
						if (moveDirectValue > 0) {
							// Upward drag stops being applied once the list is more than 0.2 past
							// MaxY; downward drag likewise stops below MinY - 0.2.
							if (this.transform.position.y < listItemPara.MaxY + listItemPara.MoveMaxYOffset) {
								MoveAll (0, listItemPara.MoveSpeed * moveDirectValue, 0);
							}
						} else if (this.transform.position.y > listItemPara.MinY + listItemPara.MoveMinYOffset) {
							MoveAll (0, listItemPara.MoveSpeed * moveDirectValue, 0);
						}
					}
				}
			}
		}
		
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				if (touchPictureArea) {
					touchTime += Time.deltaTime;
					touchPictureArea = false;
					touchEndPosition = Input.GetTouch (0).position;
					// A release past either bound picks a return toward that bound; otherwise the
					// drag speed is measured.
					if (this.transform.position.y > listItemPara.MaxY) {
						uniformMoveState = MoveTopDownState.Move_Top;
						beginUniformRunTrigger = true;
						beginAccRunTrigger = false;
					} else if (this.transform.position.y < listItemPara.MinY) {
						uniformMoveState = MoveTopDownState.Move_Down;
						beginUniformRunTrigger = true;
						beginAccRunTrigger = false;
					} else {
						// The 0.1 floor keeps a very short flick from dividing by a near-zero
						// time.
						if (touchTime <= 0.1f) {
							touchTime = 0.1f;
						}
						// Speed is in screen heights per second. For example, 300 pixels over 0.2
						// s on a 1000-pixel screen gives 0.3 / 0.2 = 1.5, which is above 1.0, so
						// accSpeed.y becomes 0.5 + 1.5 / 10 = 0.65.
						float dragSpeed = ((Mathf.Abs (touchEndPosition.y - touchBeginPosition.y) / Screen.height) / touchTime);
						if (dragSpeed > 1.0f) {
							accSpeed.y = (touchEndPosition.y - touchBeginPosition.y) > 0 ? (0.5f + dragSpeed / 10f) : -(0.5f + dragSpeed / 10f);
							// acc takes the sign opposite to accSpeed, and accTime is the time for
							// accSpeed to reach zero at that rate.
							if(accSpeed.y < 0) {
								acc.y = Mathf.Abs(acc.y);
							} else {
								acc.y = -Mathf.Abs(acc.y);
							}
							accTime = Mathf.Abs (accSpeed.y / acc.y);
							accCurrentTime = 0;
							beginAccRunTrigger = true;
							beginAccRunTrigger = false;
						}
					}
				}
			}
		}
		
		// 匀速滚动
		if (beginUniformRunTrigger) {
			// Move_Top is only chosen when the list is already above MaxY, so the bound check
			// below holds on the first frame and the list lands exactly on MaxY. Move_Down does
			// the same with MinY.
			switch (uniformMoveState) {
			case MoveTopDownState.Move_Top:
				MoveAll (0, listItemPara.MoveSpeed * Time.deltaTime, 0);
				// 到底了
				if (this.transform.position.y > listItemPara.MaxY) {
					MoveAll (0, listItemPara.MaxY - this.transform.position.y, 0);
					beginUniformRunTrigger = false;
				}
				break;
			case MoveTopDownState.Move_Down:
				MoveAll (0, -listItemPara.MoveSpeed * Time.deltaTime, 0);
				// 到顶了
				if (this.transform.position.y < listItemPara.MinY) {
					MoveAll (0, listItemPara.MinY - this.transform.position.y, 0);
					beginUniformRunTrigger = false;
				}
				break;
			default :
				break;
			}
		}
		
		// 加速滚动
		if (beginAccRunTrigger) {
			// While elapsed time is under accTime, the list moves by accSpeed each frame. It is
			// clamped to MinY when moving down (acc positive) or to MaxY when moving up, and
			// clamping ends the scroll.
			accCurrentTime += Time.deltaTime;
			if (accCurrentTime < accTime) {
				if (acc.y > 0) {
					MoveAll (0, accSpeed.y * Time.deltaTime, 0);
					if (this.transform.position.y < listItemPara.MinY) {
						MoveAll (0, listItemPara.MinY - this.transform.position.y, 0);
						beginAccRunTrigger = false;
					}
				} else {
					MoveAll (0, accSpeed.y * Time.deltaTime, 0);
					if (this.transform.position.y > listItemPara.MaxY) {
						MoveAll (0, listItemPara.MaxY - this.transform.position.y, 0);
						beginAccRunTrigger = false;
					}
				}
				// Applying acc after the move draws accSpeed toward zero over accTime.
				accSpeed.y += (acc.y * Time.deltaTime);
			} else {
				beginAccRunTrigger = false;
			}
		}
	}

	/// <summary>
	/// Translate moves this parent object, so all child rows shift together.
	/// </summary>
	void MoveAll (float dx, float dy, float dz)
	{
		this.transform.Translate (new Vector3 (dx, dy, dz));
	}
	
	/// <summary>
	/// Camera rect and touch positions both start at the bottom-left. leftBottom holds the minimum
	/// pixel corner and rightTop the maximum; edges count as inside.
	/// </summary>
	public bool JudgeIfTouchInCamera (Vector3 pos)
	{
		// Example: the 0.023, 0.13, 0.956, 0.65 rect on a 1000 x 600 screen spans x 23 to 979 and
		// y 78 to 468 pixels.
		Vector2 leftBottom = new Vector2 (listItemPara.renderCamera.rect.x * Screen.width, listItemPara.renderCamera.rect.y * Screen.height);
		Vector2 rightTop = new Vector2 ((listItemPara.renderCamera.rect.x + listItemPara.renderCamera.rect.width) * Screen.width, (listItemPara.renderCamera.rect.y + listItemPara.renderCamera.rect.height) * Screen.height);
		if (pos.x < leftBottom.x || pos.x > rightTop.x || pos.y < leftBottom.y || pos.y > rightTop.y) {
			return false;
		}
		return true;
	}
}
