/*
 * Keeps one GUITexture of an array visible and switches to a neighbour with fade animations. Show
 * sets the current index directly. ChangeLeft and ChangeRight step it by one and wrap at the ends
 * only when isRecyling is set. ExchangeGUITexture plays the disappear clip on the old entry and
 * the appear clip on the new one.
 */
using UnityEngine;

public class GUITextureGradualChange : MonoBehaviour
{
	public float animationDisappearSpeed=1.0f;
	public float animationAppearSpeed=1.0f;
	
	public GUITexture[] guiTextureArray;
	
	private string GUIDisappearAniName="UI_TextureDisappear";
	private string GUIappearAniName="UI_TextureAppear";
	
	private Color SrcColor=new Color(0.5f,0.5f,0.5f,0.5f);
	/// <summary>
	/// Same colour as SrcColor but with alpha 0; hidden entries use it.
	/// </summary>
	private Color DesColor=new Color(0.5f,0.5f,0.5f,0);
	
	public bool isRecyling;
	
	private int currentIndex;
	
	public void Show(int index)
	{
		if(index<0||index>=guiTextureArray.Length)
		{
			Debug.LogError("The index is out of array length!");
		}
		
		currentIndex=index;
		
		for(int i=0;i<guiTextureArray.Length;i++)
		{
			if(i==currentIndex)
			{
				guiTextureArray[i].color=SrcColor;
				guiTextureArray[i].gameObject.SetActiveRecursively(true);
			}
			else 
			{
				guiTextureArray[i].color=DesColor;
				guiTextureArray[i].gameObject.SetActiveRecursively(false);
			}
		}
	}

	public int ChangeLeft()
	{
		// At index 0 without isRecyling nothing changes and 0 is returned. With it, an array of 4
		// textures moves to index 3.
		if(currentIndex==0)
		{
			if(isRecyling)
			{
				// currentIndex is passed in as the outgoing entry, so it can only be updated after
				// this call.
				ExchangeGUITexture(currentIndex,guiTextureArray.Length-1);
				currentIndex=guiTextureArray.Length-1; //必须放在后面，否则会出错。
			}
		}
		else 
		{
			ExchangeGUITexture(currentIndex,currentIndex-1);
			currentIndex=currentIndex-1;	//必须放在后面，与上面注意的地方一致。
		}
		
		return currentIndex;
	}
	public int ChangeRight()
	{
		if(currentIndex==guiTextureArray.Length-1)
		{
			if(isRecyling)
			{
				ExchangeGUITexture(currentIndex,0);
				currentIndex=0;		//必须放在后面，否则会出错。
			}
		}
		else 
		{
			ExchangeGUITexture(currentIndex,currentIndex+1);
			currentIndex=currentIndex+1;		//必须放在后面，同上。
		}
		
		return currentIndex;
	}
	public void ExchangeGUITexture(int indexBefore,int indexAfter)
	{
		guiTextureArray[indexBefore].animation[GUIDisappearAniName].speed=animationDisappearSpeed;
		guiTextureArray[indexBefore].animation.Play(GUIDisappearAniName);
		
		// The incoming object is activated before its clip plays, because Show leaves every
		// non-current entry inactive.
		guiTextureArray[indexAfter].gameObject.active=true;
		guiTextureArray[indexBefore].color=DesColor;
		guiTextureArray[indexAfter].animation[GUIappearAniName].speed=animationAppearSpeed;
		guiTextureArray[indexAfter].animation.Play(GUIappearAniName);
	}
}
