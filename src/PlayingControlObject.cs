/*
 * Forwards gameplay requests to the arrow and player-info scripts, gated by three static switches
 * that every instance shares. MoveTheRock maps a heading and a max-speed flag onto an arrow state.
 * The name and strength calls reach PlayerInfoControl only while their switch is on, and the
 * Disable calls always go through.
 */
using UnityEngine;

public class PlayingControlObject : MonoBehaviour 
{
	public ArrowControl arrowControl;				//箭头控制脚本	
	
	public PlayerInfoControl playerInfoControl;		//信息显示脚本
	
	public static bool canShowArrow=true;
	public static bool canShowPlayerName=true;
	public static bool canShowPressButtonProgress=true;
	
	#region  方向箭头相关
	public void MoveTheRock(float angle,bool isMaxSpeed)
	{
		// With arrows switched off, each call hides the arrow, so turning canShowArrow off takes
		// effect on the next move.
		if(canShowArrow)
		{
			arrowControl.angle=angle;
			if(isMaxSpeed)
			{
				arrowControl.SetCurrentState(ArrowShowState.ShowQuick);
			}
			else 
			{
				arrowControl.SetCurrentState(ArrowShowState.ShowSlow);
			}
		}
		else 
		{
			InVisiableArrow();
		}
	}
	
	public void InVisiableArrow()
	{
		arrowControl.SetCurrentState(ArrowShowState.ShowNull);
	}
	public void VisiableArrow()
	{
		arrowControl.SetCurrentState(ArrowShowState.ShowSlow);
	}
	#endregion
	#region  球员姓名显示相关
	public void ShowPlayerName(Player currentPlayer)
	{
		if(canShowPlayerName)
		{
			playerInfoControl.ShowPlayerName(currentPlayer);
		}
	}

	#endregion
	#region  显示射门力度相关
	public void ShowPlayerPass(Player currentPlayer)
	{
		if(canShowPressButtonProgress)
		{
			playerInfoControl.ShowPlayerPass(currentPlayer);
		}
	}
	public void SetShowPassProgress(float time)
	{
		if(canShowPressButtonProgress)
		{
			playerInfoControl.SetShowPassProgress(time);
		}
	}
	public void DisablePassShow()
	{
		// Hiding is not gated, so a bar shown before its switch was turned off can still be
		// cleared.
		playerInfoControl.DisablePassShow();
	}
	#endregion
	
	#region  名字及力度隐藏
	public void DisableName()
	{
		playerInfoControl.DisableName();
	}
	public void DisableNameAndPass()
	{
		playerInfoControl.DisableNameAndPass();
	}
	#endregion

}
