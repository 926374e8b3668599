/*
 * Drives joystick navigation for a store screen with three button groups: gold packs, point packs
 * and a scrolling training list. CreateButtonRelative must run first. It builds a focus node for
 * each store button, copying that button's texture and camera, and lays gold and points out in two
 * rows of three and training items in two alternating columns. MyUpdate is polled every frame to
 * consume the joystick flags in InputJoystickPool, move or press focus through IJBCL, and step any
 * pending scroll of the training list. ShowCurrentList chooses which of the three groups is
 * enabled.
 */
using UnityEngine;

public class UI_Store_MIRIZO : MonoBehaviour 
{
		public InputJoystickButtonContainerList IJBCL;
		public InputJoystickButtonNode startFocusNode;
		public UI_Store_TrainingList uiStoreTrainingList;
		public UI_Store_Gold    uiStoreGold;
		public UI_Store_Points uiStorePoints;
		public InputJoystickButtonContainerList storeTrainingList;
		public InputJoystickButtonContainerList storeGoldList;
		public InputJoystickButtonContainerList storePointsList;
		
		//child index must be equal to uiStoreTrainingList child index
		private float YSingleMin;
		/// <summary>
		/// Band for a focused training item's world y; an item outside it makes the list slide
		/// until it sits on the nearer bound. YSingleMin is never assigned, so its value is 0.
		/// </summary>
		private float YSingleMax = 0.83f;
		private float MoveSpeed = 2f;
		
		/// <summary>
		/// Target y for the training list, set by SetCurrentRunMode.
		/// </summary>
		private float currentMoveYDes;
		/// <summary>
		/// Real time of the last scroll step, reset when a move starts.
		/// </summary>
		private float currentRealTime;
		private MoveMode currentMoveState = MoveMode.Stop;
			
       public  void MyUpdate ()
		{
				//-----------------Input joystick-------------------------
			
					//determine whether change next button
			
					if (InputJoystickPool.currentRockType != RockTypeForUI.Null)
					{
						// Clearing the pooled flags makes each stick push or A click act once
						// rather than on every frame.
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
					
					// Step size is speed times the real seconds elapsed, so it does not depend on
					// Time.timeScale.
					uiStoreTrainingList.transform.Translate (new Vector3 (0.0f, (- MoveSpeed) * (Time.realtimeSinceStartup - currentRealTime), 0.0f));
					currentRealTime = Time.realtimeSinceStartup;
					if (uiStoreTrainingList.transform.position.y <= currentMoveYDes)
					{
						// Moves back by any overshoot so the list ends exactly on the target, then
						// stops.
						uiStoreTrainingList.transform.Translate (new Vector3 (0.0f, currentMoveYDes - uiStoreTrainingList.transform.position.y, 0.0f));
						currentMoveState = MoveMode.Stop;
					}
					
					break;
				case MoveMode.MoveTop:
					uiStoreTrainingList.transform.Translate (new Vector3 (0.0f, MoveSpeed * (Time.realtimeSinceStartup - currentRealTime), 0.0f));
					currentRealTime = Time.realtimeSinceStartup;
					if (uiStoreTrainingList.transform.position.y >= currentMoveYDes)
					{
						uiStoreTrainingList.transform.Translate (new Vector3 (0.0f, currentMoveYDes - uiStoreTrainingList.transform.position.y, 0.0f));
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
		
			// The new node comes back through the ref argument; a false result leaves focus and
			// scroll untouched.
			if (IJBCL.ChangeNextFocusButton(currentRock, previousButtonNode, ref currentButtonNode))
			{
				ClearListsNodeIndex ();
				SetCurrentListNodeIndex (currentButtonNode);
				SetPreviousButtonUnfocus (previousButtonNode);
				SetCurrentButtonFocus (currentButtonNode);
				
				// A scroll target is computed only when the outer focus is on list 1 and that
				// list's own focus index is 0.
				if (IJBCL.currentFocusIndex == 1 && IJBCL.buttonLists[1].currentFocusIndex == 0)
					SetCurrentRunMode (currentButtonNode);
			}
		}
	
		public void SetCurrentButtonFocus (InputJoystickButtonNode curretNode)
		{
				// Null nodes are ignored here and in the two methods below.
				if (curretNode != null)
					curretNode.SetCurrentButtonState (InputJoystickButtonState.FocusState);
		}
	
		public void SetPreviousButtonUnfocus (InputJoystickButtonNode curretNode)
		{
				if (curretNode != null)
					curretNode.SetCurrentButtonState (InputJoystickButtonState.NormalState);
		}
	
		public void SetCurrentButtonPressed (InputJoystickButtonNode curretNode)
		{
				if (curretNode != null)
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
			// Pending joystick input is cleared before the nodes are built.
			InputJoystickPool.ClearInputPool ();
			
			//--------for store gold--------
			Object obj = Resources.Load ("UIPrefab/InputJoystickButtonNode");
			// Two rows of three; button i goes to row i / 3, slot i % 3, so i = 4 gives row 1,
			// slot 1. bt_Button may hold at most six entries or the index runs past these arrays.
			storeGoldList.buttonLists[0].buttonNodes = new InputJoystickButtonNode[3];
			storeGoldList.buttonLists[1].buttonNodes = new InputJoystickButtonNode[3];

			InputJoystickButtonNode buttonNode;
			for (int i=0; i<uiStoreGold.bt_Button.Length; i++)
			{
				buttonNode = (Instantiate (obj) as GameObject).GetComponent <InputJoystickButtonNode> ();
				// Each node is parented under the row container that will navigate it.
				buttonNode.gameObject.transform.parent = storeGoldList.buttonLists[i / 3].transform;
				
				storeGoldList.buttonLists[i / 3].buttonNodes[i % 3] = buttonNode;
				
				storeGoldList.buttonLists[i / 3].buttonNodes[i % 3].button = uiStoreGold.bt_Button[i];
				storeGoldList.buttonLists[i / 3].buttonNodes[i % 3].MainTexture = uiStoreGold.guiForMIRIZO[i];
				storeGoldList.buttonLists[i / 3].buttonNodes[i % 3].RenderCamera = uiStoreGold.bt_Button[i].renderCam;
				// Focused nodes animate scale and colour toward grey 200 over a time of 0.8.
				storeGoldList.buttonLists[i / 3].buttonNodes[i % 3].focusedAniType = BeFocusedAniType.ChangeScaleAndAniColor;
				storeGoldList.buttonLists[i / 3].buttonNodes[i % 3].activeColor = new Color32 (200, 200, 200, 200);
				storeGoldList.buttonLists[i / 3].buttonNodes[i % 3].activeTime = 0.8f;
			}
			
			//--------for store points--------
			storePointsList.buttonLists[0].buttonNodes = new InputJoystickButtonNode[3];
			storePointsList.buttonLists[1].buttonNodes = new InputJoystickButtonNode[3];
			
			// Points buttons use the same two-rows-of-three layout as gold.
			for (int i=0; i<uiStorePoints.bt_Button.Length; i++)
			{
				buttonNode = (Instantiate (obj) as GameObject).GetComponent <InputJoystickButtonNode> ();
				buttonNode.gameObject.transform.parent = storePointsList.buttonLists[i / 3].transform;
				
				storePointsList.buttonLists[i / 3].buttonNodes[i % 3] = buttonNode;
				
				storePointsList.buttonLists[i / 3].buttonNodes[i % 3].button = uiStorePoints.bt_Button[i];
				storePointsList.buttonLists[i / 3].buttonNodes[i % 3].MainTexture = uiStorePoints.guiForMIRIZO[i];
				storePointsList.buttonLists[i / 3].buttonNodes[i % 3].RenderCamera = uiStorePoints.bt_Button[i].renderCam;
				storePointsList.buttonLists[i / 3].buttonNodes[i % 3].focusedAniType = BeFocusedAniType.ChangeScaleAndAniColor;
				storePointsList.buttonLists[i / 3].buttonNodes[i % 3].activeColor = new Color32 (200, 200, 200, 200);
				storePointsList.buttonLists[i / 3].buttonNodes[i % 3].activeTime = 0.8f;
			}
			
			//--------for store Training--------
			storeTrainingList.buttonLists[0].buttonNodes = new InputJoystickButtonNode[(uiStoreTrainingList.uiStoreTrainingList.Length + 1) / 2];
			storeTrainingList.buttonLists[1].buttonNodes = new InputJoystickButtonNode[uiStoreTrainingList.uiStoreTrainingList.Length / 2];
			
			for (int i=0; i<uiStoreTrainingList.uiStoreTrainingList.Length; i++)
			{
				buttonNode = (Instantiate (obj) as GameObject).GetComponent <InputJoystickButtonNode> ();
				buttonNode.gameObject.transform.parent = storeTrainingList.buttonLists[i % 2].transform;
				
				storeTrainingList.buttonLists[i % 2].buttonNodes[i / 2] = buttonNode;
				
				storeTrainingList.buttonLists[i % 2].buttonNodes[i / 2].button = uiStoreTrainingList.uiStoreTrainingList[i].bt_Buy;
				storeTrainingList.buttonLists[i % 2].buttonNodes[i / 2].MainTexture = uiStoreTrainingList.uiStoreTrainingList[i].guiBackForMIRIZO;
				storeTrainingList.buttonLists[i % 2].buttonNodes[i / 2].RenderCamera = uiStoreTrainingList.uiStoreTrainingList[i].renderCamera;
				storeTrainingList.buttonLists[i % 2].buttonNodes[i / 2].focusedAniType = BeFocusedAniType.ChangeScaleAndAniColor;
				storeTrainingList.buttonLists[i % 2].buttonNodes[i / 2].activeColor = new Color32 (200, 200, 200, 200);
				storeTrainingList.buttonLists[i % 2].buttonNodes[i / 2].activeTime = 0.8f;
			}

			
			// Focus starts on startFocusNode after all three groups are built.
			SetCurrentListNodeIndex (startFocusNode);
			SetCurrentButtonFocus (startFocusNode);
		}
		
		
		private void SetCurrentRunMode (InputJoystickButtonNode currentNode)
		{
				int currentIndex = -1;
				// Uses the same i % 2 and i / 2 mapping as CreateButtonRelative to turn the node
				// back into its item index.
				for (int i=0; i<uiStoreTrainingList.uiStoreTrainingList.Length; i++)
				{
					if (storeTrainingList.buttonLists[i % 2].buttonNodes[i / 2] == currentNode)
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
			
				// There is no clamp here. Example: list at 0.2 and item at 1.33, above YSingleMax
				// 0.83. The target is 0.2 - 0.5 = -0.3 and the list moves down. An item inside the
				// band leaves mode and target as they were.
				float currentPosYButton = uiStoreTrainingList.uiStoreTrainingList[currentIndex].transform.position.y;
				if (currentPosYButton < YSingleMin)
				{
					currentMoveState = MoveMode.MoveTop;
					currentMoveYDes = uiStoreTrainingList.transform.position.y + YSingleMin - currentPosYButton;
				}
				else if (currentPosYButton > YSingleMax)
				{
					currentMoveState = MoveMode.MoveDown;
					currentMoveYDes = uiStoreTrainingList.transform.position.y - (currentPosYButton - YSingleMax);
				}
				
		}
		
		//store gold, points or training
		public void ShowCurrentList (StoreShowWhich currentWindow)
		{
			// Each case enables exactly one group; any other value changes nothing.
			switch (currentWindow)
			{
				case StoreShowWhich.Gold:
				         storeTrainingList.Enable = false;
			             storeGoldList.Enable = true;
				         storePointsList.Enable = false;
				
				         // If focus rests on the position that drives training scrolling, it is
				         // moved back to startFocusNode, because the training group is disabled in
				         // this case.
				         if (IJBCL.currentFocusIndex == 1 && IJBCL.buttonLists[1].currentFocusIndex == 0)
				         {
					         ClearListsNodeIndex ();
					         SetCurrentListNodeIndex (startFocusNode);
					         SetCurrentButtonFocus (startFocusNode);
				         }
				
				         break;
				
				case StoreShowWhich.Points:
				         storeTrainingList.Enable = false;
			             storeGoldList.Enable = false;
				         storePointsList.Enable = true;
				         
				         if (IJBCL.currentFocusIndex == 1 && IJBCL.buttonLists[1].currentFocusIndex == 0)
				         {
					         ClearListsNodeIndex ();
					         SetCurrentListNodeIndex (startFocusNode);
					         SetCurrentButtonFocus (startFocusNode);
				         }
				
				         break;
				
				// Showing training leaves the current focus where it is.
				case StoreShowWhich.Training:
				         storeTrainingList.Enable = true;
			             storeGoldList.Enable = false;
				         storePointsList.Enable = false;
				         break;
			}
		}
}
