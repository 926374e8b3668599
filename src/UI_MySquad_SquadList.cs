/*
 * Scrolls the squad choices horizontally by touch and applies a squad when one is tapped. A touch
 * counts only if it begins inside the list camera's viewport. While it moves, the list follows the
 * finger within slightly widened bounds. On release, the list either glides back to a bound or
 * coasts and slows down. Each frame the clicked item's index is stored as teamSquad for the
 * current game mode, and the parent picker is closed.
 */
using UnityEngine;

public class UI_MySquad_SquadList : MonoBehaviour
{
	///maximum is 12
	public UI_MySquad_SquadItem[] uiMySquadSquadList = new UI_MySquad_SquadItem[12];

	public UI_MySquad_ChooseSquad uiMySquadChooseSquad;
	
	// list basic parameters
	TopToDownIteamPara listItemPara = new TopToDownIteamPara();
	
	/// <summary>
	/// Three flags drive the motion: beginAccRunTrigger for coasting after a release,
	/// beginUniformRunTrigger for gliding back when released past a bound, and touchPictureArea for
	/// a touch that began inside the list camera.
	/// </summary>
	private bool	beginAccRunTrigger = false;
	private bool	beginUniformRunTrigger = false;
	private bool	touchPictureArea = false;
	
	// the totaol time of gradient changed speech
	private float	accTime = 0.0f;
	// the current time of gradient changed speech
	private float	accCurrentTime = 0.0f;
	//the touch  stay time
	private float	touchTime = 0.0f;
	// the uniform move state
	MoveTopDownState uniformMoveState = MoveTopDownState.Move_Start;
	//the position when screen touch down
	private Vector3		touchBeginPosition = Vector3.zero;
	//the position when screen touch up
	private Vector3		touchEndPosition = Vector3.zero;
	
	private Vector3		accSpeed = Vector3.zero;

	/// <summary>
	/// This is how fast the coasting speed drops. Only its sign is flipped per release, so that it
	/// always works against accSpeed.
	/// </summary>
	private Vector3		acc = new Vector3(0.5f, 0, 0);
	
	public void Show (TopToDownIteamPara _listItemPara, UI_MySquad_ChooseSquad uiParent)
	{
		this.listItemPara = _listItemPara;
		this.uiMySquadChooseSquad = uiParent;
		// The camera viewport is set from the given rect, so JudgeIfTouchInCamera tests touches
		// against that same area.
		this.listItemPara.renderCamera.rect = this.listItemPara.camNormalizedViewPortRect;
		listItemPara.MoveSpeed = 3.0f;
		// These Y-named bounds limit the x position. The list rests between -0.35 and 0, and a
		// drag may run 0.15 further on either side.
		listItemPara.MinY = -0.35f;
		listItemPara.MaxY = 0.0f;
		listItemPara.MoveMinYOffset = -0.15f;
		listItemPara.MoveMaxYOffset = 0.15f;
		for (int i = 0; i<uiMySquadSquadList.Length; i++)
		{
			uiMySquadSquadList[i].bt_Choose.renderCam = listItemPara.renderCamera;
		}
		// Each Show starts the list from its initial position.
		transform.position = Vector3.zero;
	}

	private void Update ()
	{
		
		if (Input.touchCount > 0)
		{
			// judge if touch in current campath
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				if (JudgeIfTouchInCamera(Input.GetTouch(0).position))
				{
					touchTime = 0.0f;
					touchPictureArea = true;
					touchBeginPosition = Input.GetTouch(0).position;
					beginAccRunTrigger = false;
					beginUniformRunTrigger = false;
				}
			}
		}
		
		if (Input.touchCount > 0)
		{
			// judge is touching logic
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				if(touchPictureArea)
				{
					touchTime += Time.deltaTime;
					touchEndPosition = Input.GetTouch(0).position;
					// The horizontal drag is divided by screen height. Example: a 108-pixel move
					// on a 1080-high screen gives 0.1, which moves the list by 0.3 at MoveSpeed 3.
					float deltaX = Input.GetTouch(0).deltaPosition.x/Screen.height;
					if (Mathf.Abs(deltaX) > 0.0f)
					{
						if (deltaX > 0)
						{
							if (transform.position.x < listItemPara.MaxY + listItemPara.MoveMaxYOffset)
								MoveAll(listItemPara.MoveSpeed * deltaX, 0, 0);
						}
						else
						{
							if (transform.position.x > listItemPara.MinY + listItemPara.MoveMinYOffset)
								MoveAll(listItemPara.MoveSpeed * deltaX, 0, 0);
						}
					}
				}
			}
		}
		
		if (Input.touchCount > 0)
		{
			// touch up
			if (Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				if(touchPictureArea)
				{
					touchTime += Time.deltaTime;
					touchPictureArea = false;
					touchEndPosition = Input.GetTouch(0).position;
					// judge if top item large than the maxY
					if (transform.position.x > listItemPara.MaxY)
					{
						uniformMoveState = MoveTopDownState.Move_Top;
						beginUniformRunTrigger = true;
						beginAccRunTrigger = false;
					}
					else if (transform.position.x < listItemPara.MinY)
					{
						uniformMoveState = MoveTopDownState.Move_Down;
						beginUniformRunTrigger = true;
						beginAccRunTrigger = false;
					}
					else
					{	
						//calculate accelerate speed
						if (touchTime <= 0.1f )touchTime = 0.1f;
						
						float accSpeedCurrent = Mathf.Abs(touchEndPosition.x - touchBeginPosition.x)/Screen.width/touchTime;
						if (accSpeedCurrent > 1)
						{
							// Example: a 300-pixel swipe on a 1000-wide screen over 0.1 s gives a
							// speed of 3, which is past the threshold of 1. That sets accSpeed.x
							// to ±(0.5 + 0.3) = ±0.8 and accTime to 0.8/0.5 = 1.6 s.
							accSpeed.x = (touchEndPosition.x - touchBeginPosition.x) > 0 ? 0.5f + accSpeedCurrent/10: -(0.5f + accSpeedCurrent/10);	
							
							if (accSpeed.x < 0)
							{
								acc.x = Mathf.Abs(acc.x);
							}
							else
							{
							acc.x = -Mathf.Abs(acc.x);
							}
							
							// accTime is how long the speed takes to reach zero at the rate acc.x.
							accTime = Mathf.Abs(accSpeed.x/acc.x);
							
							accCurrentTime = 0.0f;
							
							beginAccRunTrigger = true;
							beginAccRunTrigger = false;
						}

					}
				}
			}
		}
		// judge if uniform run
		if (beginUniformRunTrigger)
		{
			switch (uniformMoveState)
			{
				case MoveTopDownState.Move_Top:
				// The list moves toward MaxY at MoveSpeed per second. Once past it, the list is
				// moved back by the overshoot so it stops exactly on the bound.
				MoveAll(listItemPara.MoveSpeed * Time.deltaTime, 0, 0);
				if (transform.position.x > listItemPara.MaxY)
				{
					MoveAll(listItemPara.MaxY - transform.position.x, 0, 0);
					beginUniformRunTrigger = false;
				}
				break;
				case MoveTopDownState.Move_Down:
					MoveAll(-listItemPara.MoveSpeed * Time.deltaTime, 0, 0);
					if (transform.position.x < listItemPara.MinY)
					{
						MoveAll(listItemPara.MinY - transform.position.x, 0, 0);
						beginUniformRunTrigger = false;
					}
				break;
			}
		}

		// judge if accelerate run
		if (beginAccRunTrigger)
		{
			accCurrentTime += Time.deltaTime;
			if (accCurrentTime < accTime)
			{	
				// A positive acc.x means the list is coasting toward negative x, so only MinY is
				// checked; a negative acc.x checks only MaxY.
				if (acc.x > 0)
				{	
					MoveAll(accSpeed.x * Time.deltaTime, 0, 0);
					if (transform.position.x < listItemPara.MinY)
					{
						MoveAll(listItemPara.MinY - transform.position.x, 0, 0);
						beginAccRunTrigger = false;
					}
				}
				else
				{
					MoveAll(accSpeed.x * Time.deltaTime, 0, 0);
					if (transform.position.x > listItemPara.MaxY)
					{
						MoveAll(listItemPara.MaxY - transform.position.x, 0, 0);
						beginAccRunTrigger = false;
					}
				}

				// Speed moves toward zero by acc.x per second until accTime runs out.
				accSpeed.x = accSpeed.x + acc.x * Time.deltaTime;
			}
			else
			{
				beginAccRunTrigger = false;
			}
		}
		
		// ItemNumber comes from the caller's layout data and must not exceed the array length.
		for (int i = 0; i< listItemPara.ItemNumber; i++)
		{
			if (uiMySquadSquadList[i].bt_Choose.isClick)
			{
				uiMySquadSquadList[i].bt_Choose.isClick = false;
				Vector3 deltaPosition = new Vector3((touchEndPosition.x - touchBeginPosition.x)/Screen.width, 
				                     (touchEndPosition.x - touchBeginPosition.x)/Screen.width, 0);
				// The last drag's horizontal distance, as a fraction of screen width, fills both
				// components of deltaPosition. A tap therefore counts only when that drag was at
				// most about 0.7% of the width.
				if (deltaPosition.magnitude <= 0.01f)
				{
					// Index i becomes teamSquad in the current team of the active mode. Any other
					// mode stores nothing but still closes the picker.
					switch (GameData.ReadCurrentSelectWhichGameMode())
					{
						case GameMode.GM_Club:
						CountryTeamProperties clubTeam = ReadTeamAndPlayerData.GetTeamClubCurrentData();
						clubTeam.teamSquad = i;
						ReadTeamAndPlayerData.SetTeamClubCurrentData(clubTeam);
						break;
						case GameMode.GM_Country:
						CountryTeamProperties worldTeam = ReadTeamAndPlayerData.GetTeamCountryCurrentData();
						worldTeam.teamSquad = i;
						ReadTeamAndPlayerData.SetTeamCountryCurrentData(worldTeam);
						break;
						case GameMode.GM_QuickPlay:
						CountryTeamProperties quickplayTeam = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
						quickplayTeam.teamSquad = i;
						ReadTeamAndPlayerData.SetTeamQuickPlayCurrentData(quickplayTeam);
						break;
					}
					uiMySquadChooseSquad.Hide();
					uiMySquadChooseSquad.ShowParentSquad();
				}

                    // This block runs for every click, including clicks rejected by the drag
                    // check.
                    if (AndroidUnityInteract.IsTVModeGame)
                    {
	                    uiMySquadChooseSquad.uiMySquad.uiMySquadMIRIZO.SetCurrentShowWindow(false); 
	                    uiMySquadChooseSquad.uiMySquad.uiMySquadMIRIZO.ResortStartingNodesList();
                    }
		    }
		}
	}
	
	/// <summary>
	/// Translate moves along the object's local axes.
	/// </summary>
	private void MoveAll(float dx, float dy, float dz)
	{
		transform.Translate(new Vector3(dx, dy, dz));
	}
	
	public bool JudgeIfTouchInCamera (Vector3 pos)
	{
		// The camera's normalized rect is turned into pixel corners, and the test includes the
		// edges. Example: rect x 0.065 on a 1000-wide screen puts the left edge at 65 pixels.
		Vector2 lb = new Vector2(listItemPara.renderCamera.rect.x * Screen.width, listItemPara.renderCamera.rect.y * Screen.height);
		Vector2 rt = new Vector2((listItemPara.renderCamera.rect.x + listItemPara.renderCamera.rect.width) * Screen.width, (listItemPara.renderCamera.rect.y + listItemPara.renderCamera.rect.height) * Screen.height);
		if (pos.x >= lb.x && pos.x <= rt.x && pos.y >= lb.y && pos.y <= rt.y)
		{
			return true;
		}
		return false;
	}
}
