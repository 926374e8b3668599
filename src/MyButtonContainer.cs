/*
 * Mirrors a MyButton's state onto a group of objects: Start gathers them and gives btMain three
 * callbacks, which then resize or recolor every object as the button turns normal, actived or
 * disabled, depending on activedType.
 */
using UnityEngine;

public class MyButtonContainer : MonoBehaviour 
{
	public MyButton btMain;
	public GameObject[] childrenObject;
	public ButtonActivedType activedType = ButtonActivedType.ChangeScale;
	
	public bool isClick 
	{
		get { return btMain.isClick;}
		set { btMain.isClick = value;}
	}
	void Start () 
	{
		// An empty inspector array falls back to direct children only; grandchildren are not
		// collected.
		if(childrenObject.Length == 0)
		{
			childrenObject = new GameObject[transform.GetChildCount()];
			for(int i = 0 ; i < childrenObject.Length ; i++)
			{
				childrenObject[i] = transform.GetChild(i).gameObject;
			}
		}
		
		// btMain must be assigned before Start, or this line throws.
		btMain.normalMethod = SetNormal;
		btMain.activedMethod = SetActived;
		btMain.disableMethod = SetDisable;
	}
	public void Show()
	{
		gameObject.SetActiveRecursively(true);
	}
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	void SetNormal(int btID)
	{
		if(activedType == ButtonActivedType.ChangeScale)
		{
			for(int i = 0; i < childrenObject.Length; i++)
			{
				childrenObject[i].transform.localScale = Vector3.zero;
			}
		}
		else if(activedType == ButtonActivedType.ChangeColor)
		{
			for(int i = 0; i < childrenObject.Length; i++)
			{
				childrenObject[i].guiTexture.color = btMain.normalColor;
			}
		}
	}
	void SetActived(int btID)
	{
		if(activedType == ButtonActivedType.ChangeScale)
		{
			for(int i = 0; i < childrenObject.Length; i++)
			{
				// Only x and y follow activedScale, and z keeps its current value, so once
				// SetNormal has zeroed a child, its z stays 0.
				childrenObject[i].transform.localScale = new Vector3(btMain.activedScale.x,btMain.activedScale.y,childrenObject[i].transform.localScale.z);
			}
		}
		else if(activedType == ButtonActivedType.ChangeColor)
		{
			for(int i = 0; i < childrenObject.Length; i++)
			{
				childrenObject[i].guiTexture.color = btMain.activedColor ;
			}
		}
	}
	void SetDisable(int id)
	{
		for(int i = 0; i < childrenObject.Length; i++)
		{
			childrenObject[i].guiTexture.color = btMain.activedColor;
		}
	}
}
