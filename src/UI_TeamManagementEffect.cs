/*
 * Slides one object in a straight line toward an end point. StartMove places and activates the
 * object and picks a direction. Update then steps it each frame along that one axis. StopMove
 * snaps it onto the end point, deactivates it and sets the state back to Stop. Only the axis of
 * the current direction is tested, so the end point's other coordinates matter only for the final
 * snap.
 */
using UnityEngine;

public enum EdgeEffectState
{
    MoveDown,
    MoveLeft,
    MoveRight,
    MoveTop,
    Stop,
}

public class UI_TeamManagementEffect : MonoBehaviour {
	private Vector3 EndPosition;
	public EdgeEffectState CurrentMoveState=EdgeEffectState.Stop;
	private float MoveSpeed;
	
	public void StartMove(Vector3 _StartPosition,float _MoveSpeed,Vector3 _EndPosition,EdgeEffectState _CurrentMoveState)
	{
		gameObject.transform.position=_StartPosition;
		CurrentMoveState=_CurrentMoveState;
		gameObject.SetActiveRecursively(true);
		EndPosition=_EndPosition;
		MoveSpeed=_MoveSpeed;
	}
	
	public void StopMove()
	{
		// Snapping absorbs the last frame's overshoot. If StopMove is called before any StartMove,
		// it moves the object to Vector3.zero, the default value of EndPosition.
		gameObject.transform.position=EndPosition;
		gameObject.SetActiveRecursively(false);
        CurrentMoveState = EdgeEffectState.Stop;
	}
	
	
	void Update () {
		switch(CurrentMoveState)
		{
		case EdgeEffectState.MoveDown:
				// Each step covers MoveSpeed units per second, for example 0.1 × 0.02 s = 0.002
				// per frame. Translate moves along the object's local axes, while the finish test
				// below reads its world position.
				gameObject.transform.Translate(new Vector3(0,-MoveSpeed*Time.deltaTime,0));
				if(gameObject.transform.position.y<=EndPosition.y)
				{
					StopMove();
				}
			break;
		case EdgeEffectState.MoveLeft:
				gameObject.transform.Translate(new Vector3(-MoveSpeed*Time.deltaTime,0,0));	
				if(gameObject.transform.position.x<=EndPosition.x)
				{
					StopMove();
				}				
			break;
		case EdgeEffectState.MoveRight:
				gameObject.transform.Translate(new Vector3(MoveSpeed*Time.deltaTime,0,0));
				if(gameObject.transform.position.x>=EndPosition.x)
				{
					StopMove();
				}
			break;
		case EdgeEffectState.MoveTop:
				gameObject.transform.Translate(new Vector3(0,MoveSpeed*Time.deltaTime,0));	
				if(gameObject.transform.position.y>=EndPosition.y)
				{
					StopMove();
				}				
			break;
		case EdgeEffectState.Stop:
			break;
		}
	}
}
