/*
 * Runs a five-slot carousel over a ring of 32 textures, with slot 2 in the centre showing the
 * current index. Show reads the looks and positions of slots 1 to 3 and extrapolates slots 0 and 4
 * one step further out. MoveLeft and MoveRight change the index and start a glide. Update moves
 * all five slots and restyles them by distance from the centre each frame. When the glide ends,
 * the slots snap back to their start positions with reassigned textures, so the slots never swap
 * places.
 */
using UnityEngine;
using System;

public class ChangeThreeGUITexture : MonoBehaviour 
{
	public GUITexture[] guiTextures;
	public Texture2D[] textures;
	private Color srcColor;
	private Color desColor;
	private Rect srcRect;
	private Rect desRect;
	/// <summary>
	/// Start positions for the five slots; entries 0 and 4 are computed in Show rather than read
	/// from the scene.
	/// </summary>
	private Vector3[] initPosition = new Vector3[5];
	private MoveState currentMoveState;
	public float leftXMoveSpeed = 0.01f;
	private float rightXMoveSpeed;
	private float leftYMoveSpeed;
	private float rightYMoveSpeed;
	private int currentIndex;
	private Rect rect;
	private float k;
	private float XleftLengh;
	private float XrightLength;
	private Color color;
	
	public void Show(int index)
	{
		currentIndex = index;
		
		// The centre slot's color and inset are the k = 0 look, and slot 1's are the k = 1 look.
		srcColor = guiTextures[2].color;
		desColor = guiTextures[1].color;
		srcRect = guiTextures[2].pixelInset;
		desRect = guiTextures[1].pixelInset;
		
		initPosition[1] = guiTextures[1].gameObject.transform.position; 
		initPosition[2] = guiTextures[2].gameObject.transform.position; 
		initPosition[3] = guiTextures[3].gameObject.transform.position; 
		// Mirrors slot 2 across slot 1; with x values 0.3, 0.5, 0.8 for slots 1 to 3, slot 0 gets
		// 0.1 and slot 4 gets 1.1.
		initPosition[0] = initPosition[1] - (initPosition[2] - initPosition[1]);
		initPosition[4] = initPosition[3] + (initPosition[3] - initPosition[2]);
		guiTextures[0].gameObject.transform.position =  initPosition[0];
		guiTextures[4].gameObject.transform.position =  initPosition[4];
		
		SetItemsTexture (index);
		SetItemsTextureScale ();
		// Speeds are per second here because Update uses Time.deltaTime. With the example above
		// and a leftXMoveSpeed of 0.01, deltaT is 20, giving a right X speed of 0.3 / 20 = 0.015.
		float deltaT = (initPosition[2].x - initPosition[1].x)/leftXMoveSpeed;
		rightXMoveSpeed = Mathf.Abs((initPosition[3].x - initPosition[2].x)/deltaT);
		leftYMoveSpeed = Mathf.Abs((initPosition[1].y - initPosition[2].y)/deltaT);
		rightYMoveSpeed = Mathf.Abs((initPosition[3].y - initPosition[2].y)/deltaT);
		currentMoveState = MoveState.Move_Stop;
	}


	// Update is called once per frame
	void Update ()
	{
		switch(currentMoveState)
		{
			case MoveState.Move_Left:
				for(int i=0; i<5; i++)
				{
					// Each slot takes the speed of the side it is on at that moment, so a slot
					// that crosses the centre changes speed mid-glide.
					if(guiTextures[i].gameObject.transform.position.x < initPosition[2].x)
					{
						guiTextures[i].gameObject.transform.Translate (new Vector3(-leftXMoveSpeed*Time.deltaTime, leftYMoveSpeed*Time.deltaTime, 0));
					}
					else
					{
						guiTextures[i].gameObject.transform.Translate (new Vector3(-rightXMoveSpeed*Time.deltaTime, -rightYMoveSpeed*Time.deltaTime, 0));
					}
				}
				// The glide ends once slot 3 reaches the centre. SetItemsTexture then shifts every
				// texture by one slot and restores the start positions.
				if(guiTextures[3].gameObject.transform.position.x <= initPosition[2].x)
				{
					currentMoveState = MoveState.Move_Stop;
					SetItemsTexture(currentIndex);
				}
				SetItemsTextureScale();
				break;
			case MoveState.Move_Right:
				for(int i=0; i<5; i++)
				{
					if(guiTextures[i].gameObject.transform.position.x < initPosition[2].x)
					{
						guiTextures[i].gameObject.transform.Translate (new Vector3(leftXMoveSpeed*Time.deltaTime, -leftYMoveSpeed*Time.deltaTime, 0));
					}
					else 
					{
						guiTextures[i].gameObject.transform.Translate (new Vector3(rightXMoveSpeed*Time.deltaTime, rightYMoveSpeed*Time.deltaTime, 0));
					}
				}
				if(guiTextures[1].gameObject.transform.position.x >= initPosition[2].x)
				{
					currentMoveState = MoveState.Move_Stop;
					SetItemsTexture (currentIndex);
				}
				SetItemsTextureScale();
				break;
			case MoveState.Move_Stop:
				break;
		}
	}
	/// <summary>
	/// Starts a left glide that advances the index by one, wrapping 31 to 0. If a left glide is
	/// already running, the index passed in is stored unchanged.
	/// </summary>
	public int MoveLeft(int currentIndexTemp)
	{
		switch(currentMoveState)
		{
			case MoveState.Move_Left:
				break;
			case MoveState.Move_Right:
			case MoveState.Move_Stop:
				currentIndexTemp = (currentIndexTemp + 1 + 32)%32;
				currentMoveState = MoveState.Move_Left;
				break;
		}
		currentIndex = currentIndexTemp;
		return currentIndex;
	}
	//返回移动后的当前索引
	public int MoveRight(int currentIndexTemp)
	{
		switch(currentMoveState)
		{
			case MoveState.Move_Left:
			case MoveState.Move_Stop:
				currentIndexTemp = (currentIndexTemp - 1 + 32)%32;
				currentMoveState = MoveState.Move_Right;
				break;
			case MoveState.Move_Right:
				break;
		}
		currentIndex = currentIndexTemp;
		return currentIndex;
	}
	private void SetItemsTexture(int Index)
	{
		// Slot j gets texture Index + j - 2 in the 32-entry ring; for Index 0 the slots show 30,
		// 31, 0, 1 and 2. The textures array needs at least 32 entries.
		Index = (Index+32) % 32;
		guiTextures[0].texture = textures[(Index-2 + 32)%32];
		guiTextures[1].texture = textures[(Index-1 + 32)%32];
		guiTextures[2].texture = textures[(Index+0 + 32)%32];
		guiTextures[3].texture = textures[(Index+1 + 32)%32];
		guiTextures[4].texture = textures[(Index+2 + 32)%32];
		for(int i=0; i<5; i++)
		{
			guiTextures[i].transform.position = initPosition[i]; 
		}
	}
	private void SetItemsTextureScale()
	{
		XleftLengh = initPosition[2].x - initPosition[1].x;
		XrightLength = initPosition[3].x - initPosition[2].x;
		for(int i = 0; i<5; i++)
		{
			// Slots 0 and 4 sit two side-lengths from the centre, so k reaches 2 and their color
			// and inset extrapolate beyond the slot-1 look.
			if(guiTextures[i].transform.position.x < initPosition[2].x)
			{
				k = (initPosition[2].x - guiTextures[i].transform.position.x)/XleftLengh;
			}
			else
			{
				k = (guiTextures[i].transform.position.x - initPosition[2].x)/XrightLength;
			}
			color = srcColor - k * (srcColor - desColor);
			guiTextures[i].color = color;
			rect.x = srcRect.x - k*(srcRect.x - desRect.x);
			rect.width = srcRect.width - k*(srcRect.width - desRect.width);
			rect.height = srcRect.height - k*(srcRect.height - desRect.height);
			rect.y = srcRect.y - k*(srcRect.y - desRect.y);
			guiTextures[i].pixelInset = rect;
		}
	}
}
