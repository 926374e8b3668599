/*
 * Drives an InputEntity's input through shared singleton states. EmptyState ignores input.
 * GetInputState only raises a touched flag. DoubleTouchState turns touches or a joystick into
 * virtual-stick and button events. PenaltyState records a finger trail, or a joystick choice, for
 * a penalty. Each state's Enter clears the InputJoystickPool and the flags it reads, and Execute
 * runs once per update. The states that read input branch on AndroidUnityInteract.IsTVModeGame,
 * reading the InputJoystickPool instead of InputTouch in TV mode. DealWithJoystickInput is static
 * so PenaltyState can reuse it.
 */
using UnityEngine;

// 输入状态机，设计状态机的 State
public class InputEntityStates :State<InputEntity>{
	public InputEntityStates(){
		
	}



	/// <summary>
	/// 空状态机.
	/// </summary>
	public class EmptyState:State<InputEntity>{ 
	
		public static EmptyState instance=null;
		/// <summary>
		/// Lazily creates one shared instance on the first call, so every InputEntity using this
		/// state gets the same object.
		/// </summary>
		public static EmptyState GetInstance(){
			if(instance==null){
				instance=new EmptyState();
			}
			return instance;		
		
		}


		public  override void Execute(InputEntity inputEntity){
			
		}
		
		
		public override void Enter(InputEntity inputEntity){
		}
		
		public override void Exit(InputEntity inputEntity){
		}
	
	
	}

	/// <summary>
	/// 得到输入.
	/// </summary>
	public class GetInputState:State<InputEntity>{ 
		
		public static GetInputState instance=null;
		public static GetInputState GetInstance(){
			if(instance==null){
				instance=new GetInputState();
			}
			return instance;		
			
		}

		/// <summary>
		/// Clearing the touched flag and any queued joystick input on entry means only input
		/// arriving after the switch counts, so a click left from the previous state cannot fire at
		/// once.
		/// </summary>
		public override void Enter(InputEntity inputEntity){
			inputEntity.SetTouched(false);
			InputJoystickPool.ClearInputPool ();
		}
		
		
		/// <summary>
		/// Only ever sets the touched flag to true, and it stays true until Enter runs again. In TV
		/// mode an A or B click counts and both clicks are consumed. Otherwise only a first touch
		/// in its Began phase counts, so a held finger does not retrigger.
		/// </summary>
		public  override void Execute(InputEntity inputEntity){
			if (AndroidUnityInteract.IsTVModeGame)
			{
				if (InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
				{
					inputEntity.SetTouched(true);
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
				}


			}
			else if (InputTouch.touchCount > 0)
			{
				if ((InputTouch.touchPhase1 == TouchPhase.Began))
				{
					inputEntity.SetTouched(true);
				}
			}
			

		}
		
		
		public override void Exit(InputEntity inputEntity){
		}
		
		
	}


	public class DoubleTouchState:State<InputEntity>{

		/// <summary>
		/// These are instance fields of the shared instance. The initializers copy GlobalDefine at
		/// construction and Enter copies it again, so a change to GlobalDefine takes effect on the
		/// next entry.
		/// </summary>
		float leftAreaForRock = GlobalDefine.leftAreaForRock;
		float topAreaForRock = GlobalDefine.topAreaForRock;
		float leftMoveAreaForRock = GlobalDefine.leftMoveAreaForRock;
		float topMoveAreaForRock = GlobalDefine.topMoveAreaForRock;
		private static DoubleTouchState instance=null;
		public static DoubleTouchState GetInstance(){
			if(instance==null){
				instance=new DoubleTouchState();
			}
			return instance;		
			
		}
		/// <summary>
		/// Resets the three rock event flags and isRocking so no stick gesture carries over from
		/// the previous state, then asks UI_Manage to show the double-touch UI, which Exit hides
		/// again.
		/// </summary>
		public override void Enter(InputEntity inputEntity){
			InputJoystickPool.ClearInputPool ();
			leftAreaForRock = GlobalDefine.leftAreaForRock;
			topAreaForRock = GlobalDefine.topAreaForRock;
			leftMoveAreaForRock = GlobalDefine.leftMoveAreaForRock;
			topMoveAreaForRock = GlobalDefine.topMoveAreaForRock;
			InputPool.isFirstTouchTheRock = false;
			InputPool.isMoveTouchTheRock = false;
			InputPool.isEndTouchTheRock = false;


			PlayerData.rockPara.isRocking=false;
			UI_Manage.GetInstance ().HandleMessage (UI_Manage_Message.UMM_NULL,UI_Manage_Message.UMM_Show_UIDoubleTouch);
		}
		public override void Exit(InputEntity inputEntity){
			UI_Manage.GetInstance ().HandleMessage (UI_Manage_Message.UMM_Hide_UIDoubleTouch,UI_Manage_Message.UMM_NULL);
		}


		
		
		/// <summary>
		/// Dispatches by input mode and finger count, so a count other than one or two raises no
		/// touch event. The double-touch UI is updated every frame, even when no input arrives.
		/// </summary>
		public  override void Execute(InputEntity inputEntity){

			
			if (AndroidUnityInteract.IsTVModeGame)
			{
				DealWithJoystickInput (inputEntity);
			}
			else if (InputTouch.touchCount > 0)
			{
				if (InputTouch.touchCount == 1)
				{
					DealWithTouchCountOne(inputEntity);
				}
				else if (Input.touchCount == 2)
				{
					DealWithTouchCountTwo(inputEntity);
				}
				
			}
			
			UI_Manage.GetInstance ().uiDoubleTouchCreator.MyUpdate ();
		}


		/// <summary>
		/// Converts the joystick axis into the same stick events that touches produce, placed
		/// around UI_DoubleTouch.RockStartPosition, then turns the pool's A and B flags into button
		/// events.
		/// </summary>
		public static void DealWithJoystickInput(InputEntity inputEntity){

			float rockRadio = InputJoystickPool.AxisJoystickHorizontalAndVertical.magnitude;
			Vector2 touchDirection = new Vector2 (InputJoystickPool.AxisJoystickHorizontalAndVertical.x,
			                                     InputJoystickPool.AxisJoystickHorizontalAndVertical.y).normalized;
			
			// Multiplies y by widthHeightRadio, then sets the length to rockRadio /
			// AxisJoystickRangeMax of rockButtonRadioWidth. For example, magnitude 0.5 with
			// AxisJoystickRangeMax 1 places the point half of rockButtonRadioWidth from
			// RockStartPosition.
			touchDirection.y *= GlobalDefine.widthHeightRadio;
			touchDirection *= rockRadio * GlobalDefine.rockButtonRadioWidth / InputJoystickPool.AxisJoystickRangeMax;
			touchDirection += UI_DoubleTouch.RockStartPosition;
			

			
			// Uses AxisJoystickRangeMin as a dead zone and compares this frame with the last.
			// Below it in both frames does nothing, and dropping below it ends the stick touch.
			// Rising above it starts the touch at touchDirection, and staying above it moves the
			// touch.
			float lastFrameRockRadio = InputJoystickPool.LastAxisJoystickHorizontalAndVertical.magnitude;
			if(rockRadio < InputJoystickPool.AxisJoystickRangeMin)
			{
				if(lastFrameRockRadio < InputJoystickPool.AxisJoystickRangeMin)
				{

				}
				else
				{
					//引发结束摇杆触摸事件
					inputEntity.EndTouchTheRock();
				} 
			}
			else
			{
				
				if(lastFrameRockRadio < InputJoystickPool.AxisJoystickRangeMin)
				{
					//引发开始摇杆触摸事件
					inputEntity.FirstTouchTheRock(touchDirection);
				}
				else
				{
					//引发移动摇杆触摸事件
					inputEntity.MoveTouchTheRock(touchDirection);
				}
			}

			
			// Begin resets the held time to zero after notifying. While touching, each call adds
			// SoccerPitchData.updateTime, so 30 updates of 0.02 give 0.6. On end both flags are
			// cleared, and the finished event comes before the click, which receives the total
			// held time.
			if (InputJoystickPool.ButtonJoystickABeginTouched){
				InputJoystickPool.ButtonJoystickABeginTouched = false;
				inputEntity.ButtonAFirstTouched();
				InputPool.ButtonAClickedContinueTime=0;
			}
			if (InputJoystickPool.ButtonJoystickATouching){
				InputPool.ButtonAClickedContinueTime=InputPool.ButtonAClickedContinueTime+SoccerPitchData.updateTime;
				inputEntity.ButtonAContinueTouched(InputPool.ButtonAClickedContinueTime);
			}
			if (InputJoystickPool.ButtonJoystickAEndTouched)
			{

					InputJoystickPool.ButtonJoystickAEndTouched = false;
					InputJoystickPool.ButtonJoystickATouching = false;
					inputEntity.ButtonAFinishedTouched();
					inputEntity.ButtonAClicked(InputPool.ButtonAClickedContinueTime);
				
			}
			
			// B raises only a single click event, and clearing the flag makes it fire once.
			if(InputJoystickPool.ButtonJoystickBClicked)
			{
				InputJoystickPool.ButtonJoystickBClicked = false;
				inputEntity.ButtonBClicked();
			}
		
		}
		
		/// <summary>
		/// A Began touch starts the stick only inside the start region: x ≤ leftAreaForRock and y ≤
		/// topAreaForRock, in GetScreenRelatively coordinates. While the stick is active, moving or
		/// resting inside the move region moves it, and leaving that region ends it. A Began touch
		/// outside the region, and unlisted phases, are ignored.
		/// </summary>
		private void DealWithTouchCountOne(InputEntity inputEntity)
		{
			Vector2 touchPositionZero =
				GlobalDefine.GetScreenRelatively(InputTouch.touchPosition1);
			

			switch (InputTouch.touchPhase1){
			case TouchPhase.Began:
				if(touchPositionZero.x <= leftAreaForRock && touchPositionZero.y <= topAreaForRock){
					inputEntity.FirstTouchTheRock(touchPositionZero);
				}
				break;
				
			case TouchPhase.Moved:
			case TouchPhase.Stationary:
				if(inputEntity.m_dInputEntityData.isTouching){
					if(touchPositionZero.x <= leftMoveAreaForRock && touchPositionZero.y <= topMoveAreaForRock){
						inputEntity.MoveTouchTheRock(touchPositionZero);
					}
					else{
						inputEntity.EndTouchTheRock();
					}
				}
				break;
				
			case TouchPhase.Ended :
				if(inputEntity.m_dInputEntityData.isTouching){
					inputEntity.EndTouchTheRock();
				}
				break;
			}


		}
		
		/// <summary>
		/// The pair of phases chooses the case. A finger that just began can only start the stick
		/// inside the start region. A finger already down can only keep the stick inside the move
		/// region, and otherwise the stick ends.
		/// </summary>
		private void DealWithTouchCountTwo(InputEntity inputEntity)
		{
			Vector2 touchPositionZero =
				GlobalDefine.GetScreenRelatively(InputTouch.touchPosition1);
			Vector2 touchPositionOne =
				GlobalDefine.GetScreenRelatively(InputTouch.touchPosition2);

			switch(InputTouch.touchPhase1){
			case TouchPhase.Began:
				// When the first finger has just begun, only it can start the stick. If the second
				// finger is already down while the stick is active, the second finger is the one
				// tracked.
				switch(InputTouch.touchPhase2){
				case TouchPhase.Began:
					if(touchPositionZero.x <= leftAreaForRock && touchPositionZero.y <= topAreaForRock){
						inputEntity.FirstTouchTheRock(touchPositionZero);
					}
					break;
					
				case TouchPhase.Moved:
				case TouchPhase.Stationary:
					if(inputEntity.m_dInputEntityData.isTouching){
						if(touchPositionOne.x <= leftMoveAreaForRock && touchPositionOne.y <= topMoveAreaForRock){
							inputEntity.MoveTouchTheRock(touchPositionOne);
						}
						else{
							inputEntity.EndTouchTheRock();
						}
					}
					else{
						if(touchPositionZero.x <= leftAreaForRock && touchPositionZero.y <= topAreaForRock){
							inputEntity.FirstTouchTheRock(touchPositionZero);
						}
					}
					break;
					
				case TouchPhase.Ended :
					if(inputEntity.m_dInputEntityData.isTouching){
						inputEntity.EndTouchTheRock();
					}
					else{
						if(touchPositionZero.x <= leftAreaForRock && touchPositionZero.y <= topAreaForRock){
							inputEntity.FirstTouchTheRock(touchPositionZero);
						}
					}
					break;
				}
				break;
				
			case TouchPhase.Moved:
			case TouchPhase.Stationary:
				switch(InputTouch.touchPhase2){
				case TouchPhase.Began:
					// The first finger is still down and the second just began, so an active stick
					// must belong to the first finger.
					if(inputEntity.m_dInputEntityData.isTouching){
						//先Moved，检测是否具备响应其中一个点的条件，否则End
						if(touchPositionZero.x <= leftMoveAreaForRock && touchPositionZero.y <= topMoveAreaForRock){
							inputEntity.MoveTouchTheRock(touchPositionZero);
						}
						else{
							inputEntity.EndTouchTheRock();
						}
					}
					else{
						if(touchPositionOne.x <= leftAreaForRock && touchPositionOne.y <= topAreaForRock){
							inputEntity.FirstTouchTheRock(touchPositionOne);
						}
					}
					break;
					
				case TouchPhase.Moved:
				case TouchPhase.Stationary:
					// With both fingers down, the one nearer the last stick position by squared
					// distance is treated as the stick finger, and ties go to the second. For
					// example, currentPosition (0.1, 0.1), first (0.12, 0.1) and second (0.8, 0.5)
					// picks the first.
					if(inputEntity.m_dInputEntityData.isTouching){
						//数据主体为第一点，先进行距离判断，再分别处理
						if((inputEntity.m_dInputEntityData.currentPosition - touchPositionZero).sqrMagnitude <
						   (inputEntity.m_dInputEntityData.currentPosition - touchPositionOne).sqrMagnitude){
							if(touchPositionZero.x <= leftMoveAreaForRock && touchPositionZero.y <= topMoveAreaForRock){
								inputEntity.MoveTouchTheRock(touchPositionZero);
							}
							else{
								inputEntity.EndTouchTheRock();
							}
						}
						else{
							if(touchPositionOne.x <= leftMoveAreaForRock && touchPositionOne.y <= topMoveAreaForRock){
								inputEntity.MoveTouchTheRock(touchPositionOne);
							}
							else{
								inputEntity.EndTouchTheRock();
							}
						}
					}
					else{
						//空分支
					}
					break;
					
				// If the nearer finger is the second, which is lifting, the stick ends. Otherwise
				// the first finger keeps the stick only inside the move region.
				case TouchPhase.Ended :
					if(inputEntity.m_dInputEntityData.isTouching){
						//数据主体为第一点，先进行距离判断，再分别处理
						if((inputEntity.m_dInputEntityData.currentPosition - touchPositionZero).sqrMagnitude <
						   (inputEntity.m_dInputEntityData.currentPosition - touchPositionOne).sqrMagnitude){
							if(touchPositionZero.x <= leftMoveAreaForRock && touchPositionZero.y <= topMoveAreaForRock){
								inputEntity.MoveTouchTheRock(touchPositionZero);
							}
							else{
								inputEntity.EndTouchTheRock();
							}
						}
						else{
							inputEntity.EndTouchTheRock();
						}
					}
					else{
						//空分支
					}
					break;
				}
				break;
				
			// Mirrors the cases above, with the second finger as the one that stays down.
			case TouchPhase.Ended :
				switch(InputTouch.touchPhase2){
				case TouchPhase.Began:
					if(inputEntity.m_dInputEntityData.isTouching){
						//先Moved，检测是否具备响应其中一个点的条件，否则End
						if(touchPositionZero.x <= leftMoveAreaForRock && touchPositionZero.y <= topMoveAreaForRock){
							inputEntity.MoveTouchTheRock(touchPositionZero);
						}
						else{
							inputEntity.EndTouchTheRock();
						}
					}
					else{
						if(touchPositionOne.x <= leftAreaForRock && touchPositionOne.y <= topAreaForRock){
							inputEntity.FirstTouchTheRock(touchPositionOne);
						}
					}
					break;
					
				case TouchPhase.Moved:
				case TouchPhase.Stationary:
					// If the first finger is nearer and is lifting, the stick ends.
					if(inputEntity.m_dInputEntityData.isTouching){
						//数据主体为第一点，先进行距离判断，再分别处理
						if((inputEntity.m_dInputEntityData.currentPosition - touchPositionZero).sqrMagnitude <
						   (inputEntity.m_dInputEntityData.currentPosition - touchPositionOne).sqrMagnitude){
							inputEntity.EndTouchTheRock();
						}
						else{
							if(touchPositionOne.x <= leftMoveAreaForRock && touchPositionOne.y <= topMoveAreaForRock){
								inputEntity.MoveTouchTheRock(touchPositionOne);
							}
							else{
								inputEntity.EndTouchTheRock();
							}
						}
					}
					else{
						//空分支
					}
					break;
					
				case TouchPhase.Ended :
					// Both fingers lifting ends any active stick.
					if(inputEntity.m_dInputEntityData.isTouching){
						inputEntity.EndTouchTheRock();
					}
					else{
						//空分支
					}
					break;
				}
				break;
			}
		}
		
		
	}
	

	public class PenaltyState:State<InputEntity>
	{ 
		
		public static PenaltyState instance=null;
		public static PenaltyState GetInstance(){
			if(instance==null){
				instance=new PenaltyState();
			}
			return instance;		
			
		}
		
		
		/// <summary>
		/// Empties the trail and sample clock and clears hasTouched and GamePenaltiesBegin, so a
		/// trail left from an earlier penalty is not read as this one's shot.
		/// </summary>
		public override void Enter(InputEntity inputEntity){
			InputJoystickPool.ClearInputPool ();
			inputEntity.m_dInputEntityData.samplingCurrentTime = 0;
			inputEntity.m_dInputEntityData.theTrailTouchList.Clear ();
			inputEntity.m_dInputEntityData.theTrailTimeList.Clear ();
			InputPool.hasTouched=false;
			inputEntity.m_dInputEntityData.GamePenaltiesBegin=false;
		}



		public override void Execute(InputEntity inputEntity){
			if (!AndroidUnityInteract.IsTVModeGame)
			{
				if (InputTouch.touchCount > 0)
				{
					if (InputTouch.touchPhase1 == TouchPhase.Moved && inputEntity.m_dInputEntityData.GamePenaltiesBegin == true)
					{
						// The clock is reset only at Began and Ended. Once it reaches
						// TouchFingerSampling, every later Moved frame appends its position and
						// elapsed time.
						if (inputEntity.m_dInputEntityData.samplingCurrentTime >= GlobalDefine.TouchFingerSampling)
						{
							inputEntity.m_dInputEntityData.theTrailTouchList.Add(Input.GetTouch(0).position);
							inputEntity.m_dInputEntityData.theTrailTimeList.Add(inputEntity.m_dInputEntityData.samplingCurrentTime);
						}
						
					}
					else if (InputTouch.touchPhase1 == TouchPhase.Began)
					{
						// A new finger-down discards any earlier trail and starts a fresh one,
						// with its first point at time 0.
						inputEntity.m_dInputEntityData.GamePenaltiesBegin = true;
						
						inputEntity.m_dInputEntityData.samplingCurrentTime = 0;
						inputEntity.m_dInputEntityData.theTrailTouchList.Clear();
						inputEntity.m_dInputEntityData.theTrailTimeList.Clear();
						inputEntity.m_dInputEntityData.theTrailTouchList.Add(Input.GetTouch(0).position);
						inputEntity.m_dInputEntityData.theTrailTimeList.Add(inputEntity.m_dInputEntityData.samplingCurrentTime);
					}
					else if (InputTouch.touchPhase1 == TouchPhase.Ended && inputEntity.m_dInputEntityData.GamePenaltiesBegin == true)
					{
						// Lifting the finger adds the final point and sets hasTouched, marking the
						// trail complete. Moved or Ended frames without a preceding Began are
						// ignored.
						inputEntity.m_dInputEntityData.theTrailTouchList.Add(Input.GetTouch(0).position);
						inputEntity.m_dInputEntityData.theTrailTimeList.Add(inputEntity.m_dInputEntityData.samplingCurrentTime);
						
						inputEntity.m_dInputEntityData.samplingCurrentTime = 0;
						inputEntity.m_dInputEntityData.GamePenaltiesBegin = false;
						InputPool.hasTouched=true;
					}

					// The clock advances by SoccerPitchData.updateTime, and only on frames with at
					// least one touch.
					inputEntity.m_dInputEntityData.samplingCurrentTime += SoccerPitchData.updateTime;
				}
			}
			else
			{

				// In TV mode the stick and button events are raised first, as in DoubleTouchState.
				InputEntityStates.DoubleTouchState.DealWithJoystickInput (inputEntity);

				if (SoccerPitch.GetInstance ().m_dSoccerPitchData.m_pControlledPlayer != null &&
				    SoccerPitch.GetInstance ().m_dSoccerPitchData.m_pControlledPlayer.GetFSM ().GetCurrentState ()
				    == MyControlPlayerStates.GamePenaltiesWaiting.GetInstance ()) {

				
					// While the controlled player waits for the penalty, pushing the stick past
					// 0.8 either way records a point a quarter or three quarters across the
					// screen, at y 1. A point is added on every frame the stick stays pushed, and
					// clicks are discarded.
					if(InputJoystickPool.AxisJoystickHorizontalAndVertical.x < -0.8f)
					{
						InputPool.hasTouched=true;
						inputEntity.m_dInputEntityData.theTrailTouchList.Add(new Vector3(Screen.width / 4, 1, 0));
					}
					else if(InputJoystickPool.AxisJoystickHorizontalAndVertical.x > 0.8f)
					{
						InputPool.hasTouched=true;
						inputEntity.m_dInputEntityData.theTrailTouchList.Add(new Vector3(Screen.width * 3/ 4, 1, 0));
					}

					InputJoystickPool.ButtonJoystickAClicked=false;
					InputJoystickPool.ButtonJoystickBClicked=false;

				}else if (InputJoystickPool.ButtonJoystickAClicked || InputJoystickPool.ButtonJoystickBClicked)
				{
					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;

					// Otherwise a click records the raw stick axis as the trail point, not a
					// screen position.
					inputEntity.m_dInputEntityData.theTrailTouchList.Add (InputJoystickPool.AxisJoystickHorizontalAndVertical);

					InputPool.hasTouched=true;

					InputJoystickPool.ButtonJoystickAClicked = false;
					InputJoystickPool.ButtonJoystickBClicked = false;
				}
			}
						
		}

		
		
		public override void Exit(InputEntity inputEntity){

		}
		
		
	}
	
	
}
