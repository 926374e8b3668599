/*
 * Runs a light around a frame's four edges as a relay of four edge effects. RestartRunning
 * launches the top edge rightward. Update watches the leading edge and starts the right edge
 * downward, then the bottom edge leftward, then the left edge upward, each once the one before it
 * stops or crosses a handoff coordinate. When the left edge finishes, all four are stopped, the
 * lead resets to Null, and the timer in Update restarts the relay 0.8 s later. Show computes the
 * vertical speed and handoff coordinates before its delayed call starts the first lap.
 */
using UnityEngine;
using System;
public class UI_TeamManagementEffectManage : MonoBehaviour {

	public UI_TeamManagementEffect topLineEffect;
	private Vector3 topLineEffectStartPosition=new Vector3(-1.22f,0.98f,2);
	private Vector3 topLineEffectEndPosition=new Vector3(0.995f,0.98f,2);
	public float Xspeed=0.1f;
	private float Yspeed =0.1f;
	public UI_TeamManagementEffect downLineEffect;
	private Vector3 downLineEffectStartPosition=new Vector3(0.995f,-0.009f,2);
	private Vector3 downLineEffectEndPosition=new Vector3(-1.22f,-0.009f,2);
	public UI_TeamManagementEffect leftLineEffect;
	private Vector3 leftLineEffectStartPosition=new Vector3(-0.0072f,-2.02f,2);
	private Vector3 leftLineEffectEndPosition=new Vector3(-0.0072f,0.99f,2);
	public UI_TeamManagementEffect rightLineEffect;
	private Vector3 rightLineEffectStartPosition=new Vector3(0.988f,0.99f,2);
	private Vector3 rightLineEffectEndPosition=new Vector3(0.988f,-2.02f,2);
	
	LineHeadPos currentHeadPos=LineHeadPos.Null;
	
	private Vector3 startPostion=Vector3.zero;
	private Vector3 endPosition=Vector3.zero;
	
	private float TopArriveXpos;
	private float RightArriveYpos;
	private float DownArriveXpos;
	
	public void Show()
	{
		StopAllRunning();
		Invoke("RestartRunning",0.5f);
		// Scales the vertical speed so that a vertical edge takes as long as a horizontal one. For
		// example, 0.1 × 3.01 / 2.215 ≈ 0.136, and both 2.215 / 0.1 and 3.01 / 0.136 come to about
		// 22 s. These assignments run before the delayed RestartRunning, which reads
		// TopArriveXpos.
		Yspeed=Mathf.Abs(Xspeed*(leftLineEffectEndPosition.y-leftLineEffectStartPosition.y)/(downLineEffectStartPosition.x-downLineEffectEndPosition.x));
		
		// Equals 0.988 − 1.2285 = −0.2405. The right edge starts once the top edge passes this x.
		TopArriveXpos=rightLineEffectStartPosition.x-1.2285f;
		
		//右边线框跑动结束条件
		RightArriveYpos=downLineEffectStartPosition.y;
				
		DownArriveXpos=leftLineEffectStartPosition.x;
	}
	private float UpdateTime=0;
	private bool TimeEnable=false;
	// Update is called once per frame
	void Update () {
		UpdateTime+=Time.deltaTime;
		if(TimeEnable)
		{
			// While a relay runs, this fires every frame after 0.8 s, but RestartRunning returns
			// at once. Only the reset made by ReSetTime after a full lap gives a real 0.8 s pause.
			if(UpdateTime>=0.8f)
			{
				RestartRunning();
			}
		}
        switch (currentHeadPos)
        {
            case LineHeadPos.Top:
                // Each stage advances when its leader either crosses the handoff value or has
                // already stopped, so a leader that reached its end point and deactivated still
                // hands over.
                if (topLineEffect.CurrentMoveState == EdgeEffectState.Stop || topLineEffect.gameObject.transform.position.x >= TopArriveXpos)
                {
                    rightLineEffect.StartMove(rightLineEffectStartPosition, Yspeed, rightLineEffectEndPosition, EdgeEffectState.MoveDown);
                    currentHeadPos = LineHeadPos.Right;
                }
                break;
            case LineHeadPos.Right:
                if (rightLineEffect.CurrentMoveState == EdgeEffectState.Stop || rightLineEffect.gameObject.transform.position.y <= RightArriveYpos)
                {
                    downLineEffect.StartMove(downLineEffectStartPosition, Xspeed, downLineEffectEndPosition, EdgeEffectState.MoveLeft);
                    currentHeadPos = LineHeadPos.Down;
                }
                break;
            case LineHeadPos.Down:
                if (downLineEffect.CurrentMoveState == EdgeEffectState.Stop || downLineEffect.gameObject.transform.position.x <= DownArriveXpos)
                {
                    leftLineEffect.StartMove(leftLineEffectStartPosition, Yspeed, leftLineEffectEndPosition, EdgeEffectState.MoveTop);
                    currentHeadPos = LineHeadPos.Left;
                }
                break;
            case LineHeadPos.Left:
                // endPosition holds the left edge's end point, set by RestartRunning.
                if (leftLineEffect.CurrentMoveState == EdgeEffectState.Stop || leftLineEffect.gameObject.transform.position.y >= endPosition.y)
                {
                    StopAllRunning();
                    currentHeadPos = LineHeadPos.Null;
                    ReSetTime();
                }
                break;
            case LineHeadPos.Null:
                break;
        }
	}
	
	private void ReSetTime()
	{
		UpdateTime=0;
		TimeEnable=true;
	}
	
	public void RestartRunning()
	{
		// Calls are ignored while a relay is in progress, so neither Show's delayed call nor the
		// timer can start a second relay.
		if(currentHeadPos!=LineHeadPos.Null)
		{
			return;
		}
		UpdateTime=0;
		TimeEnable=true;
		currentHeadPos=LineHeadPos.Top;
        startPostion = topLineEffectStartPosition;
        // Passes the clock's tick count, cast to int, together with the bounds −1.22 and
        // TopArriveXpos − 0.4 (−0.6405 after Show). The result becomes the start x of the top
        // segment.
        startPostion.x = MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, topLineEffectStartPosition.x, TopArriveXpos - 0.4f);
		topLineEffect.StartMove(startPostion,Xspeed,topLineEffectEndPosition,EdgeEffectState.MoveRight);
		endPosition=leftLineEffectEndPosition;
	}

	
	public void StopAllRunning()
	{
		topLineEffect.StopMove();
		downLineEffect.StopMove();
		leftLineEffect.StopMove();
		rightLineEffect.StopMove();
	}
}
