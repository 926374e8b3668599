/*
 * Builds a two-column, vertically scrolling list of training cards and sells them for coins or
 * points. CreatTrainingList must run first: it fixes the layout parameters and the render camera's
 * viewport, then CreateItems instantiates the cards. Update reads the first touch, drags the list
 * inside its bounds with some overshoot allowed, and on release either snaps it back, flings it
 * with deceleration, or buys the card still under the finger. ClickedBuyCapacity checks and
 * deducts the currency, stores the bought card and reports the purchase.
 */
using UnityEngine;

public class UI_Store_TrainingList : MonoBehaviour {

	
	public UI_Store uiParent;
	
	public Texture[] CapacityTypeTexture;
	public Texture[] CapacityBackground;
	
	private string[]  CapacityName={
										"Pace",
										"Shooting",
										"Passing",
										"Defending",
										"Physical",
										"GK"	
	               					};
	/// <summary>
	/// Each attribute has three cards in a row, with costs 50, 125 and 2; CapacityType marks the
	/// first two as paid in coins (0) and the third in points (1). CreateItems indexes all three
	/// arrays by card index, so the item count must not exceed these 18 entries.
	/// </summary>
	private int[] CapacityCost={
										50,125,2,
										50,125,2,
										50,125,2,
										50,125,2,
										50,125,2,
										50,125,2
	               					
	               					};
	private int[] CapacityType={	
										0,0,1,
										0,0,1,0,0,1,
										0,0,1,
										0,0,1,
										0,0,1
										};
	
	public Camera renderCam;
	
	private TopToDownIteamPara listItemPara;
	
	public UI_Store_TrainingItem[] uiStoreTrainingList;
	
	// add & move
	private Vector3 touchBeginPosition = Vector3.zero;
	private Vector3 touchEndPosition = Vector3.zero;
	
	private Vector3 accSpeed = Vector3.zero;
	/// <summary>
	/// Deceleration magnitude for a fling; its sign is set on release to oppose the fling's
	/// direction.
	/// </summary>
	private Vector3 acc = new Vector3(0,0.5f,0);
	
	private bool beginAccRunTrigger;
	private bool beginUniformRunTrigger;
	
	private bool touchPictureArea ;
	private float accTime;
	private float accCurrentTime;
	private float touchTime;
	private Vector2 touchMovePos = Vector2.zero;
	
	private MoveTopDownState uniformMoveState;
	
	private bool isTouchingPlayerItemButton;
	
	private int touchingIndex;
	
	private bool bt_Enable = true;


	
	public void CreatTrainingList(UI_Store _uiParent,Camera _renderCam){
		uiParent = _uiParent;
		renderCam = _renderCam;
		
		listItemPara = new TopToDownIteamPara();
		listItemPara.camNormalizedViewPortRect = new Rect(0.028f,0.13f,0.953f,0.67f);
		listItemPara.isRecycle = false;
		listItemPara.XItemNumber = 2;
		listItemPara.ItemNumber = GameConst.List_Capacity_Top_Number;
		listItemPara.renderCamera = renderCam;
		listItemPara.StartPostion = new Vector2(0,0.83f);
		listItemPara.renderCamera.rect = listItemPara.camNormalizedViewPortRect;
		listItemPara.XSpacing = 0.52f;
		listItemPara.YSpacing = -0.21f;
		listItemPara.MoveSpeed = 3f;
		listItemPara.MinY = 0f;
		// The scroll limit is the height of the rows beyond the first, minus the start height,
		// kept above zero. For example, with 18 items there are 9 rows: 8 × 0.21 − 0.83 = 0.85.
		listItemPara.MaxY  = Mathf.Max((listItemPara.ItemNumber/listItemPara.XItemNumber-1)*(-listItemPara.YSpacing) - listItemPara.StartPostion.y,0.0001f);
		// These offsets let a drag overshoot the limits by 0.2; releasing past a limit snaps the
		// list back.
		listItemPara.MoveMinYOffset  = -0.2f;
		listItemPara.MoveMaxYOffset  = 0.2f;
		
		uiStoreTrainingList = new UI_Store_TrainingItem[listItemPara.ItemNumber];
		
		CreateItems();
	}

	public void CreateItems(){
		Object storeTrainingListItem = Resources.Load("UIPrefab/UI_Store_PlayerTrainingItem");
		for (int i=0;i<listItemPara.ItemNumber;i++)
		{
			uiStoreTrainingList[i] = ( Instantiate(storeTrainingListItem) as GameObject).GetComponent<UI_Store_TrainingItem>();
			uiStoreTrainingList[i].renderCamera = listItemPara.renderCamera;	
			uiStoreTrainingList[i].transform.parent = gameObject.transform;
			
			uiStoreTrainingList[i].bt_Buy.renderCam=listItemPara.renderCamera;
			
			// Cards come in groups of three per attribute: i/3 picks the attribute's name and
			// background, and i%3 gives the bonus shown as +1, +3 or +5.
			uiStoreTrainingList[i].capacityType.texture = CapacityTypeTexture[CapacityType[i]];
			uiStoreTrainingList[i].capacityBackground.texture = CapacityBackground[i/3];
			uiStoreTrainingList[i].guiTextCapacityName.text = CapacityName[i/3];
			uiStoreTrainingList[i].guiTextCapacityADD.text = "+"+(i%3*2+1).ToString();
			
			uiStoreTrainingList[i].guiTextCost.text = CapacityCost[i].ToString();
			
			// The layout uses two columns, so i%2 picks the column and i/2 the row; card 3, for
			// example, sits at x 0.52, y 0.83 − 0.21 = 0.62.
			uiStoreTrainingList[i].transform.position = new Vector3(listItemPara.StartPostion.x+listItemPara.XSpacing*(i%2),
																	listItemPara.StartPostion.y+listItemPara.YSpacing*(i/2),
																	uiStoreTrainingList[i].transform.position.z);
		}
	}
	
	
	// Update is called once per frame
	void Update () {
	
		if (!bt_Enable)			// disable button
			return;
		// In TV mode purchases come straight from the buttons' own click flags, since there is no
		// touch drag.
		if(AndroidUnityInteract.IsTVModeGame){		// 电视盒子模式
		
			for ( int i=0; i<uiStoreTrainingList.Length;i++ )
			{
				if (uiStoreTrainingList[i].bt_Buy.isClick) 
				{
					uiStoreTrainingList[i].bt_Buy.isClick = false;
					touchingIndex = i;
					ClickedBuyCapacity(touchingIndex);			// buy capacity
				}
			}
		}


		if ( Input.touchCount > 0 )
		{
			if ( Input.GetTouch(0).phase == TouchPhase.Began )
			{
				// Only a touch that starts inside the list camera's viewport begins a drag; the
				// button under the finger is remembered so the purchase can be decided on release.
				if (JudgeIfTouchInCamera(Input.GetTouch(0).position))	// 按在了图标区
				{
					touchTime = 0;
					touchPictureArea = true;
					touchBeginPosition	= Input.GetTouch(0).position;
					
					beginAccRunTrigger = false;
					beginUniformRunTrigger = false;
					
					isTouchingPlayerItemButton = false;
					
					for ( int i=0; i<uiStoreTrainingList.Length;i++ )
					{
						uiStoreTrainingList[i].bt_Buy.isClick = false;
						if (uiStoreTrainingList[i].bt_Buy.IsPosIn(Input.GetTouch(0).position))
						{
							isTouchingPlayerItemButton = true;
							touchingIndex = i;
						}
					}
					
				}
			}
		}
		
		// move all
		// top and bottom limit
		if ( Input.touchCount > 0 )
		{
			if ( Input.GetTouch(0).phase == TouchPhase.Moved&&touchPictureArea )
			{
				touchTime += Time.deltaTime;
				touchEndPosition	= Input.GetTouch(0).position;
				
				// The drag is measured in screen heights per frame and scaled by MoveSpeed, and it
				// is applied only while the list is still inside the overshoot range for that
				// direction.
				float offset = Input.GetTouch(0).deltaPosition.y/Screen.height;
				// move all items up or down
				if (Mathf.Abs(offset)>0) {
					if (offset > 0) {
						if (transform.position.y < listItemPara.MaxY+listItemPara.MoveMaxYOffset)
							MoveAll(0,listItemPara.MoveSpeed*offset,0); 
						}else {
							if (transform.position.y > listItemPara.MinY+listItemPara.MoveMinYOffset)
								MoveAll(0,listItemPara.MoveSpeed*offset,0);
						}
					}
				
				
				touchMovePos = touchEndPosition-touchBeginPosition;
				touchMovePos.x/=Screen.width;
				touchMovePos.y/=Screen.height;
				
				// A pending buy is cancelled when the finger moved more than 5% along either
				// axis.
				if (Mathf.Abs(touchMovePos.x)>0.05f||Mathf.Abs(touchMovePos.y)>0.05f) {
					isTouchingPlayerItemButton = false;					
				}
			}
		}

		// behind move the person is more and more slow
		// from top begin ,go to somewhere, check the state,and restory the state to zero
		// find the default start postion,the default end postion etc...
		if ( Input.touchCount > 0 )
		{
			if ( Input.GetTouch(0).phase == TouchPhase.Ended&&touchPictureArea )
			{		
				touchTime += Time.deltaTime;
				touchPictureArea	= false;			
				touchEndPosition	= Input.GetTouch(0).position;
			
				// On release a list past either limit is returned to that limit; otherwise a fast
				// enough swipe starts a fling.
				if (transform.position.y>listItemPara.MaxY) {
					uniformMoveState = MoveTopDownState.Move_Top;
					beginUniformRunTrigger = true;
					beginAccRunTrigger = false;
				}else if (transform.position.y < listItemPara.MinY) {
					uniformMoveState = MoveTopDownState.Move_Down;
					beginUniformRunTrigger = true;
					beginAccRunTrigger = false;
				}else {
					// Flooring the time at 0.1 seconds keeps a very short tap from producing a
					// huge speed.
					if (touchTime<0.1f) { touchTime = 0.1f;}
	
					float speedY = Mathf.Abs(touchEndPosition.y-touchBeginPosition.y)/Screen.height/touchTime;
					if (speedY >1.0f) {
						// Example: a 0.3 screen-height swipe over 0.1 s gives speedY 3, a fling
						// speed of 0.8 and, with deceleration 0.5, a duration of 1.6 s until the
						// speed reaches zero.
						accSpeed.y = touchEndPosition.y-touchBeginPosition.y>0? 0.5f+speedY/10:-(0.5f+speedY/10);
						
						if (accSpeed.y<0) {
							acc.y = Mathf.Abs(acc.y);
						}else {
							acc.y = -Mathf.Abs(acc.y);	
						}
						
						accTime = Mathf.Abs(accSpeed.y/acc.y);
						accCurrentTime = 0;
					
						beginAccRunTrigger = true;
						beginUniformRunTrigger = false;
					}
				}
				
				// The purchase happens only if the finger is released over the same card's button
				// and the drag did not cancel it.
				if (isTouchingPlayerItemButton&&uiStoreTrainingList[touchingIndex].bt_Buy.IsPosIn(Input.GetTouch(0).position))
				{
					ClickedBuyCapacity(touchingIndex);			// buy capacity
				}
			}
		}
		
		
		if(beginUniformRunTrigger){
			switch (uniformMoveState) {
				case MoveTopDownState.Move_Top:
					MoveAll(0,listItemPara.MoveSpeed*Time.deltaTime,0); 
					// The list moves one step and is then clamped to MaxY, so it ends exactly on
					// the limit and the snap stops.
					if (transform.position.y>listItemPara.MaxY) {
						MoveAll(0,listItemPara.MaxY-transform.position.y,0);
						beginUniformRunTrigger = false;
					}
					
					break;
				case MoveTopDownState.Move_Down:
					MoveAll(0,-listItemPara.MoveSpeed*Time.deltaTime,0); 
					if (transform.position.y<listItemPara.MinY) {
						MoveAll(0,listItemPara.MinY-transform.position.y,0);
						beginUniformRunTrigger = false;
					}
									
					break;
				default:
				break;
				}
		}
		
		if (beginAccRunTrigger) {
			accCurrentTime += Time.deltaTime;
			
			if (accCurrentTime<accTime) {
				// A positive deceleration means the list is moving down, so the lower limit is the
				// one to clamp against; otherwise it is the upper limit.
				if (acc.y>0) {
						MoveAll(0,accSpeed.y*Time.deltaTime,0);
					if (transform.position.y < listItemPara.MinY) {
						MoveAll(0,listItemPara.MinY-transform.position.y,0);						
						beginAccRunTrigger = false;
					}
				}else {
						MoveAll(0,accSpeed.y*Time.deltaTime,0);
					if (transform.position.y > listItemPara.MaxY) {
						MoveAll(0,listItemPara.MaxY-transform.position.y,0);						
						beginAccRunTrigger = false;
					}
				}
				
				// The speed moves toward zero each frame and the fling ends when accTime runs out.
				accSpeed.y += acc.y*Time.deltaTime;
			}else{
				beginAccRunTrigger = false;
			}
			
		}
	}
	
	
	public void Show ( )
	{
		gameObject.SetActiveRecursively(true);		// active mainobject
	}
	
	public void Hide ( )
	{
		gameObject.SetActiveRecursively(false);		// active mainobject
	}
	
	public void EnableButtons ()
	{
		bt_Enable = true;														// enable main script
		for ( int i=0; i<uiStoreTrainingList.Length; i++ )
		{
			uiStoreTrainingList[i].bt_Buy.buttonState = ButtonState.Normal;						// button have been clicked can hold down
		}
	}
	
	public void DisableButtons () 
	{
		bt_Enable = false;														// disable main script
		for ( int i=0; i<uiStoreTrainingList.Length; i++ )
		{
			uiStoreTrainingList[i].bt_Buy.buttonState = ButtonState.Disable;						// button have been clicked can hold down
		}
	}
	
	public void HasChooseItem(int Index){

		
	}
	
	private void MoveAll(float dx,float dy,float dz){
		transform.Translate(dx, dy, dz);

	}
	
	public bool JudgeIfTouchInCamera(Vector3 pos){
		// The camera's normalized rect is turned into screen pixels and the touch is tested
		// against it with inclusive bounds; for example, the list's x range covers 0.028 to 0.981
		// of the screen width.
		Vector2 leftBottom = new Vector2(listItemPara.renderCamera.rect.x*Screen.width,listItemPara.renderCamera.rect.y*Screen.height);
		Vector2 rightTop = new Vector2((listItemPara.renderCamera.rect.x+listItemPara.renderCamera.rect.width)*Screen.width,
										(listItemPara.renderCamera.rect.y+listItemPara.renderCamera.rect.height)*Screen.height);
		if (pos.x>=leftBottom.x&&pos.x<=rightTop.x) {
			if (pos.y>=leftBottom.y&&pos.y<=rightTop.y) {
				return true;
			}						
		}
		return false;
	}
	
	
	/// <summary>
	/// The card's currency type decides which balance is checked; if it is too low, the store
	/// window for that currency opens instead of a purchase.
	/// </summary>
	private void ClickedBuyCapacity(int touchingIndex){
		bool isBuyed = false;

		int mySumMoney = 0;
		
		switch (CapacityType[touchingIndex]) {
			case 0:
				mySumMoney = GameData.ReadMySumCoins();
				if (mySumMoney < CapacityCost[touchingIndex]) {		// 不能再买
					uiParent.ShowWindow(StoreShowWhich.Gold);
				}else {									// 可以买
					isBuyed = true;
					GameData.SaveMySumCoins(mySumMoney-CapacityCost[touchingIndex]);
					
					// The owned-card counts are reloaded from storage before the increment so that
					// the saved array has the current stored values plus this one card.
					GameData.ReadMyBuyedCapicityCard();									// 更新球员能力卡包
					GameData.My_Buyed_Capicity_Card[touchingIndex]++;
					GameData.SaveMyBuyedCapicityCard();
					
					UI_Manage.GetInstance().uiGameMoneyShow.UpdateCoins();
				}
				break;
			case 1:
				mySumMoney = GameData.ReadMySumPoints();
				if (mySumMoney < CapacityCost[touchingIndex]) {		// 不能再买
					uiParent.ShowWindow(StoreShowWhich.Points);
				}else {									// 可以买
					isBuyed = true;
					GameData.SaveMySumPoints(mySumMoney-CapacityCost[touchingIndex]);
					
					GameData.ReadMyBuyedCapicityCard();									// 更新球员能力卡包
					GameData.My_Buyed_Capicity_Card[touchingIndex]++;
					GameData.SaveMyBuyedCapicityCard();

					UI_Manage.GetInstance().uiGameMoneyShow.UpdateCoins();
				}
				break;
		}
		
		if(isBuyed){
			AndroidUnityInteract.FlurryType buyItemId=AndroidUnityInteract.FlurryType.buyItem_defending;
			int buyItemLvl=1;
			
			// Each row of three cards belongs to one attribute, so index/3 selects the event
			// reported for the purchase.
			switch (touchingIndex/3) {			
				case 0:
					buyItemId=AndroidUnityInteract.FlurryType.buyItem_pace;
					break;
				case 1:
					buyItemId=AndroidUnityInteract.FlurryType.buyItem_shooting;
					break;
				case 2:
					buyItemId=AndroidUnityInteract.FlurryType.buyItem_passing;
					break;
				case 3:
					buyItemId=AndroidUnityInteract.FlurryType.buyItem_defending;
					break;
				case 4:
					buyItemId=AndroidUnityInteract.FlurryType.buyItem_physical;
					break;
				case 5:
					buyItemId=AndroidUnityInteract.FlurryType.buyItem_gk;
					break;
				}
			
			switch (((touchingIndex+1)%3)) {			
				case 0:
					buyItemLvl=1;
					break;
				case 1:
					buyItemLvl=2;
					break;
				case 2:
					buyItemLvl=3;
					break;
				}
			
			AndroidUnityInteract.FlurryTouched(buyItemId,buyItemLvl);
		}
		
	}
}
