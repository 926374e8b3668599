/*
 * Drives joystick navigation for a scrolling standing list. MyUpdate is polled every frame. It
 * consumes the stick-direction and A-button flags from InputJoystickPool, passes them to the focus
 * container IJBCL, and then advances any pending scroll of uiStandingItemList.
 * CreateButtonRelative must run first, because it builds one focus node per club mode, and node i
 * pairs with item i of the standing list. When focus moves within list 0, SetCurrentRunMode works
 * out how far the list must slide to bring the focused item inside a y band, and MyUpdate then
 * carries out that slide.
 */
using UnityEngine;

public class UI_Standing_MIRIZO : MonoBehaviour {
		
		public InputJoystickButtonContainerList IJBCL;
		public InputJoystickButtonNode startFocusNode;
		public UI_StandingItemList uiStandingItemList;
		
		/// <summary>
		/// Bounds on the list's own y; every scroll target is clamped into YAllMin..YAllMax.
		/// </summary>
		private float YAllMin;
		private float YAllMax = 4.76f;
		/// <summary>
		/// Band for a focused item's world y; an item outside it makes the list slide until the
		/// item sits on the nearer bound.
		/// </summary>
		private float YSingleMax;
		private float YSingleMin = -0.815f;
		private float MoveSpeed = 2f;
		
		/// <summary>
		/// Target y for the list, written by SetCurrentRunMode and followed by the MoveDown and
		/// MoveTop steps.
		/// </summary>
		private float currentMoveYDes;
		/// <summary>
		/// Real time of the last scroll step; it is reset when a move starts so the first step
		/// counts only the time since then.
		/// </summary>
		private float currentRealTime;
		private MoveMode currentMoveState = MoveMode.Stop;
			
		public void MyUpdate ()
		{
				//-----------------Input joystick-------------------------
			
					//determine whether change next button
			
					if (InputJoystickPool.currentRockType != RockTypeForUI.Null)
					{
						// The pooled flags are cleared once handled, so each stick push or A click
						// acts a single time instead of on every frame.
						ChangeNextFocusButton (InputJoystickPool.currentRockType);
					
						InputJoystickPool.currentRockType = RockTypeForUI.Null;
						InputJoystickPool.HasArriveCenter = false;
					}
			
					//determine whether change node pressed
					if (InputJoystickPool.ButtonJoystickAClicked)
					{
						InputJoystickPool.ButtonJoystickAClicked = false;
						SetCurrentButtonPressed (IJBCL.GetCurrentFocusButtonNode ());
					}
			
				//-----------------Input joystick-------------------------
			
				switch (currentMoveState)
				{
				case MoveMode.MoveDown:
					
					// Moves by speed times the real seconds since the last step;
					// realtimeSinceStartup keeps counting even when Time.timeScale is 0.
					uiStandingItemList.transform.Translate (new Vector3 (0.0f, (- MoveSpeed) * (Time.realtimeSinceStartup - currentRealTime), 0.0f));
					currentRealTime = Time.realtimeSinceStartup;
					if (uiStandingItemList.transform.position.y <= currentMoveYDes)
					{
						// On overshoot the list is moved back by the difference so it lands
						// exactly on the target, then scrolling stops.
						uiStandingItemList.transform.Translate (new Vector3 (0.0f, currentMoveYDes - uiStandingItemList.transform.position.y, 0.0f));
						currentMoveState = MoveMode.Stop;
					}
					
					break;
				case MoveMode.MoveTop:
					uiStandingItemList.transform.Translate (new Vector3 (0.0f, MoveSpeed * (Time.realtimeSinceStartup - currentRealTime), 0.0f));
					currentRealTime = Time.realtimeSinceStartup;
					if (uiStandingItemList.transform.position.y >= currentMoveYDes)
					{
						uiStandingItemList.transform.Translate (new Vector3 (0.0f, currentMoveYDes - uiStandingItemList.transform.position.y, 0.0f));
						currentMoveState = MoveMode.Stop;
					}
					
					break;
				case MoveMode.Stop:
					break;
				}
		}
		
		public void SetGameobjectActive (bool active)
		{	
				gameObject.SetActiveRecursively (active);
		}
		

	
		public void ChangeNextFocusButton (RockTypeForUI currentRock)
		{
			InputJoystickButtonNode previousButtonNode = IJBCL.GetCurrentFocusButtonNode ();
			InputJoystickButtonNode currentButtonNode = null;
		
			// The container returns the new node through the ref argument; when it returns false,
			// nothing here changes.
			if (IJBCL.ChangeNextFocusButton(currentRock, previousButtonNode, ref currentButtonNode))
			{
				// Indices are cleared before the new one is recorded; then the old node returns to
				// normal and the new one shows as focused.
				ClearListsNodeIndex ();
				SetCurrentListNodeIndex (currentButtonNode);
				SetPreviousButtonUnfocus (previousButtonNode);
				SetCurrentButtonFocus (currentButtonNode);
				
				// Only list 0 holds the club-mode nodes that pair with list items, so only moves
				// there can scroll.
				if (IJBCL.currentFocusIndex == 0)
					SetCurrentRunMode (currentButtonNode);
			}

		}
	
		/// <summary>
		/// The node must be non-null, since this method and the two after it call it without a
		/// check.
		/// </summary>
		public void SetCurrentButtonFocus (InputJoystickButtonNode curretNode)
		{
			curretNode.SetCurrentButtonState (InputJoystickButtonState.FocusState);
		}
	
		public void SetPreviousButtonUnfocus (InputJoystickButtonNode curretNode)
		{
			curretNode.SetCurrentButtonState (InputJoystickButtonState.NormalState);		
		}
	
		public void SetCurrentButtonPressed (InputJoystickButtonNode curretNode)
		{
			curretNode.SetCurrentButtonState (InputJoystickButtonState.PressState);			
		}
	
		public void ClearListsNodeIndex ()
		{
			IJBCL.ClearListNodeIndex ();
		}
		
		public void SetCurrentListNodeIndex (InputJoystickButtonNode curretNode)
		{
			IJBCL.SetCurrentListNodeIndex (curretNode);
		}
		
		public void CreateButtonRelative ()
		{
			InputJoystickPool.ClearInputPool ();
			
			Object obj = Resources.Load ("UIPrefab/InputJoystickButtonNode");
			
			// One node per club mode, where node i takes the texture of item i. uiStandingItemList
			// therefore needs at least ClubModeSumNumber items, and SetCurrentRunMode relies on
			// this pairing.
			IJBCL.buttonLists[0].buttonNodes = new InputJoystickButtonNode[GameConst.ClubModeSumNumber];
			for (int i=0; i<GameConst.ClubModeSumNumber; i++)
			{
				InputJoystickButtonNode buttonNode = (Instantiate (obj) as GameObject).GetComponent <InputJoystickButtonNode> ();
				buttonNode.gameObject.transform.parent = IJBCL.buttonLists[0].transform;
				
				IJBCL.buttonLists[0].buttonNodes[i] = buttonNode;
				
				IJBCL.buttonLists[0].buttonNodes[i].MainTexture = uiStandingItemList.uiStandingItemList[i].guiBKForInputJoystick;
				IJBCL.buttonLists[0].buttonNodes[i].focusedAniType = BeFocusedAniType.ChangeColor;
				// An unfocused node gets alpha 0 and a focused one alpha 90 for the ChangeColor
				// animation.
				IJBCL.buttonLists[0].buttonNodes[i].normalColor = new Color32 (128, 128, 128, 0);
				IJBCL.buttonLists[0].buttonNodes[i].activeColor = new Color32 (128, 128, 128, 90);
			}
			
			// Focus starts on the node assigned in startFocusNode.
			SetCurrentListNodeIndex (startFocusNode);
			SetCurrentButtonFocus (startFocusNode);
		}
		
		
		private void SetCurrentRunMode (InputJoystickButtonNode currentNode)
		{
				int currentIndex = -1;
				// Recovers the item index by searching list 0 for the node; if it is not found, an
				// error is logged and the scroll state is left alone.
				for (int i=0; i<GameConst.ClubModeSumNumber; i++)
				{
					if (IJBCL.buttonLists[0].buttonNodes[i] == currentNode)
					{
						currentIndex = i;
						break;
					}
				}
				
				if (currentIndex < 0)
				{
					Debug.LogError ("Not find current node!");
					return;
				}
			
				currentRealTime = Time.realtimeSinceStartup;
			
				float currentPosYButton = uiStandingItemList.uiStandingItemList[currentIndex].transform.position.y;
				// Example: list at y 1.0 and item at -1.315, below YSingleMin -0.815. The target
				// is 1.0 - 0.815 + 1.315 = 1.5, clamped to YAllMin..4.76, and the list moves up.
				// An item already inside the band leaves mode and target unchanged.
				if (currentPosYButton < YSingleMin)
				{
					currentMoveState = MoveMode.MoveTop;
					currentMoveYDes = Mathf.Clamp (uiStandingItemList.transform.position.y + YSingleMin - currentPosYButton, YAllMin, YAllMax);
				}
				else if (currentPosYButton > YSingleMax)
				{
					currentMoveState = MoveMode.MoveDown;
					currentMoveYDes = Mathf.Clamp (uiStandingItemList.transform.position.y - (currentPosYButton - YSingleMax), YAllMin, YAllMax);
				}
			
				
		}
	
}
