/*
 * Animates two GUITextures so that one sits in the middle slot with srcColor, srcRect and z
 * ZLayerMax while the other waits at its own end slot with desColor, desRect and z ZLayerMin. Show
 * must run first: it records both looks, places the textures and derives the speeds. The click
 * methods then set a shared move direction for both textures. Update steps each texture every
 * frame, blending its color and inset between the two looks. When a texture reaches its target
 * slot, it snaps to the end state.
 */
using UnityEngine;

public class ChangeTextureGraduateDisapear : MonoBehaviour 
{
	public GUITexture LeftClothes;
	public GUITexture RightClothes;
	
	/// <summary>
	/// Captured in Show from LeftClothes' inset, so LeftClothes must still hold its middle look
	/// when Show runs; it is the look at interpolation factor 0.
	/// </summary>
	private Rect srcRect;
	/// <summary>
	/// Public, but Show overwrites it with RightClothes' inset; it is the look at interpolation
	/// factor 1.
	/// </summary>
	public Rect desRect;
	public Color srcColor = new Color(0.5f, 0.5f, 0.5f,0.5f);
	public Color desColor = new Color(0.5f, 0.5f , 0.5f, 0.25f);
	
	//最左端位置X坐标；
	public float MinXPos;
	//最右端位置X坐标；
	public float MaxXPos;
	//中间位置X坐标；
	public float MiddleXPos;
	//最左端位置Y坐标；
	public float MinX_YPos;
	//最右端位置Y坐标；
	public float MaxX_YPos;
	//中间位置Y坐标；
	public float MiddleX_YPos;
	//移动速度
	public float MoveSpeed;
	//根据左右两边的长度计算出来的各方向移动速度
	private float XLeftSideMoveSpeed;
	/// <summary>
	/// Right-side speeds are scaled so both textures cover their own side in the same number of
	/// frames and arrive together.
	/// </summary>
	private float XRightSideMoveSpeed;
	private float YLeftSideMoveSpeed;
	private float YRightSideMoveSpeed;
	
	//中间位置的z值
	public int ZLayerMax;
	//两侧位置的z值
	public int ZLayerMin;

	//左半边衣服运行的状态；保持静止、向左移动、向右移动
	private MoveState currentLeftClothesMoveState = MoveState.Move_Stop;
	//右半边衣服运行的状态；保持静止、向左移动、向右移动
	private MoveState currentRightClothesMoveState = MoveState.Move_Stop;
	/// <summary>
	/// Records which texture currently owns (or is heading to) the middle slot; the click methods
	/// read and flip it.
	/// </summary>
	public ShowWhichSide currentShowWhichSide;
	
	//左半边长度
	private float XleftLengh;
	//右半边长度
	private float XrightLength;
	//当前位置的插值系数
	private float k;
	/// <summary>
	/// Scratch values reused by InsertTextureState on every call instead of allocating new ones.
	/// </summary>
	private Color color;
	private Rect rect;

	

	public void Show(ShowWhichSide whichSide)
	{
		// Both looks are read from the current insets, so calling Show again after a move has
		// changed an inset records the changed values.
		srcRect = LeftClothes.pixelInset;
		desRect = RightClothes.pixelInset;
		
		currentLeftClothesMoveState = MoveState.Move_Stop;
		currentRightClothesMoveState = MoveState.Move_Stop;
		XleftLengh = MiddleXPos - MinXPos;
		XrightLength = MaxXPos - MiddleXPos;
		currentShowWhichSide = whichSide;
		switch(whichSide)
		{
			case ShowWhichSide.Left:
				LeftClothes.color = srcColor;
				LeftClothes.pixelInset = srcRect;
				LeftClothes.gameObject.transform.position = new Vector3 (MiddleXPos , MiddleX_YPos , ZLayerMax);
				RightClothes.color = desColor;
				RightClothes.pixelInset = desRect;
				RightClothes.gameObject.transform.position = new Vector3 (MaxXPos , MaxX_YPos , ZLayerMin);
				break;
			case ShowWhichSide.Right:
				RightClothes.color = srcColor;
				RightClothes.pixelInset = srcRect;
				RightClothes.gameObject.transform.position = new Vector3 (MiddleXPos , MiddleX_YPos , ZLayerMax);
				LeftClothes.color = desColor;
				LeftClothes.pixelInset = desRect;
				LeftClothes.gameObject.transform.position = new Vector3 (MinXPos , MinX_YPos , ZLayerMin);
				break;
			default:
				break;
		}
		// Speeds are distances per frame, since Update multiplies them by Time.timeScale rather
		// than Time.deltaTime.
		XLeftSideMoveSpeed = MoveSpeed;
		// Example: MinXPos 0.2, MiddleXPos 0.5, MaxXPos 0.9 and MoveSpeed 0.01 give lengths 0.3
		// and 0.4 and a right speed of about 0.0133, so each side takes 30 frames.
		XRightSideMoveSpeed = XrightLength / XleftLengh * XLeftSideMoveSpeed;
		YLeftSideMoveSpeed = (MiddleX_YPos - MinX_YPos) / (XleftLengh) * XLeftSideMoveSpeed; 
		// Dividing by XleftLengh is deliberate: both sides take XleftLengh / MoveSpeed frames, so
		// each Y speed covers exactly its side's Y drop in that time.
		YRightSideMoveSpeed = (MaxX_YPos - MiddleX_YPos) / (XleftLengh) * XLeftSideMoveSpeed ;
	}


	// Update is called once per frame
	void Update ()
	{
		switch(currentLeftClothesMoveState)
		{
			case MoveState.Move_Left:
				// Left texture heading to MinXPos moves down and left along the line from the
				// middle slot to the left slot.
				LeftClothes.gameObject.transform.Translate (-XLeftSideMoveSpeed*Time.timeScale , -YLeftSideMoveSpeed*Time.timeScale , 0);
				if(LeftClothes.gameObject.transform.position.x <= MinXPos)//左边衣服运动到最左端
				{
					currentLeftClothesMoveState = MoveState.Move_Stop;
					// The step can overshoot the end, so X is pulled back before SetArriveLeftSide
					// sets the exact end position and look.
					LeftClothes.gameObject.transform.Translate ( MinXPos - LeftClothes.gameObject.transform.position.x  , 0 , 0);
					SetArriveLeftSide(LeftClothes);
				}
				else //中间状态需要直接插值或简单计算即可得到
				{
					InsertTextureState(LeftClothes);
				}
				break;
			case MoveState.Move_Right:
				// Left texture returning from the left slot toward the middle slot.
				LeftClothes.gameObject.transform.Translate (XLeftSideMoveSpeed*Time.timeScale , YLeftSideMoveSpeed*Time.timeScale , 0);
				if(LeftClothes.gameObject.transform.position.x >= MiddleXPos )//左边衣服运动到中间
				{
					currentLeftClothesMoveState = MoveState.Move_Stop;
					LeftClothes.gameObject.transform.Translate ( MiddleXPos - LeftClothes.gameObject.transform.position.x  , 0 , 0);
					SetArriveMiddle(LeftClothes);
				}
				else //中间状态需要直接插值或简单计算即可得到
				{
					InsertTextureState(LeftClothes);
				};
				break;
			case MoveState.Move_Stop:
				break;
		}
		//右边衣服
        switch (currentRightClothesMoveState)
        {
			case MoveState.Move_Left:
				// Right texture returning from MaxXPos toward the middle slot; both textures get
				// the same direction, so they swap roles together.
				RightClothes.gameObject.transform.Translate (-XRightSideMoveSpeed*Time.timeScale , -YRightSideMoveSpeed*Time.timeScale , 0);
				if(RightClothes.gameObject.transform.position.x <= MiddleXPos  )//右边衣服运动到中间状态
				{
					currentRightClothesMoveState = MoveState.Move_Stop;
					RightClothes.gameObject.transform.Translate ( MiddleXPos- RightClothes.gameObject.transform.position.x  , 0 , 0);
					SetArriveMiddle(RightClothes);
				}
				else
				{
					InsertTextureState(RightClothes);
				}
				break;
			case MoveState.Move_Right:
				RightClothes.gameObject.transform.Translate (XRightSideMoveSpeed*Time.timeScale , YRightSideMoveSpeed*Time.timeScale , 0);
				if(RightClothes.gameObject.transform.position.x >= MaxXPos )//右边衣服运动到最右端
				{
					currentRightClothesMoveState = MoveState.Move_Stop;
					RightClothes.gameObject.transform.Translate ( MaxXPos - RightClothes.gameObject.transform.position.x  , 0 , 0);
					SetArriveRightSide(RightClothes);
				}
				else
				{
					InsertTextureState(RightClothes);
				}
				break;
			case MoveState.Move_Stop:
				break;
        }
	}
	/// <summary>
	/// Brings the left texture to the middle by sending both textures right; if Left is already
	/// shown, nothing changes. Returns the side now shown.
	/// </summary>
	public ShowWhichSide ClickedLeftButton()
	{
		switch(currentShowWhichSide)
		{
			case ShowWhichSide.Right:
				currentShowWhichSide = ShowWhichSide.Left;
				currentLeftClothesMoveState = MoveState.Move_Right;
				currentRightClothesMoveState = MoveState.Move_Right;
				break;
			case ShowWhichSide.Left:
				break;
		}
		return currentShowWhichSide;
	}
	//返回当前显示的一侧
	public ShowWhichSide ClickedRightButton()
	{
		// Mirror of ClickedLeftButton: from Left it sends both textures left so the right texture
		// reaches the middle.
		switch(currentShowWhichSide)
		{
			case ShowWhichSide.Right:
				break;
			case ShowWhichSide.Left:
				currentShowWhichSide = ShowWhichSide.Right;
				currentLeftClothesMoveState = MoveState.Move_Left;
				currentRightClothesMoveState = MoveState.Move_Left;
				break;
		}
		return currentShowWhichSide;
	}
	/// <summary>
	/// Unlike the button methods, this always flips the side, so calling it during a move reverses
	/// the direction mid-way.
	/// </summary>
	public ShowWhichSide ExchangeClothes()
	{
		switch(currentShowWhichSide)
		{
			case ShowWhichSide.Right:
				currentShowWhichSide = ShowWhichSide.Left;
				currentLeftClothesMoveState = MoveState.Move_Right;
				currentRightClothesMoveState = MoveState.Move_Right;
				break;
			case ShowWhichSide.Left:
				currentShowWhichSide = ShowWhichSide.Right;
				currentLeftClothesMoveState = MoveState.Move_Left;
				currentRightClothesMoveState = MoveState.Move_Left;
				break;
		}
		return currentShowWhichSide;
	}
	/// <summary>
	/// The three SetArrive methods set the exact end state so that rounding in the per-frame steps
	/// does not build up.
	/// </summary>
	public void SetArriveMiddle(GUITexture texture)
	{ 
		texture.color = srcColor;
		texture.pixelInset = srcRect;
		texture.gameObject.transform.position = new Vector3 (MiddleXPos , MiddleX_YPos , ZLayerMax);
	}
	public void SetArriveLeftSide(GUITexture texture)
	{
		texture.color = desColor;
		texture.pixelInset = desRect;
		texture.gameObject.transform.position = new Vector3 (MinXPos , MinX_YPos , ZLayerMin);
	}
	public void SetArriveRightSide(GUITexture texture)
	{
		texture.color = desColor;
		texture.pixelInset = desRect;
		texture.gameObject.transform.position = new Vector3 (MaxXPos , MaxX_YPos , ZLayerMin);
	}
	/// <summary>
	/// Blends a texture between the middle look (k = 0) and the side look (k = 1) based on how far
	/// it is from MiddleXPos, measured against its own side's length.
	/// </summary>
	public void InsertTextureState(GUITexture texture)
	{
		if(texture.transform.position.x < MiddleXPos)
		{
			k = (MiddleXPos - texture.transform.position.x)/XleftLengh;
		}
		else
		{
			k = (texture.transform.position.x - MiddleXPos)/XrightLength;
		}
		//插值计算颜色
		color = srcColor - k*(srcColor - desColor);
		texture.color = color;
		
		//插值计算矩形尺寸
		rect.x = srcRect.x - k*(srcRect.x - desRect.x);
		rect.width = srcRect.width - k*(srcRect.width - desRect.width);
		rect.height = srcRect.height - k*(srcRect.height - desRect.height);
		rect.y = srcRect.y - k*(srcRect.y - desRect.y);
		texture.pixelInset = rect;
		
	}
}
