/*
 * Shows one of two arrow objects beside the controlled player, pointing along a heading in
 * degrees. SetCurrentState picks which arrow is visible and sets the run state, and LateUpdate
 * then turns and places that arrow each frame at a fixed distance from the player.
 */
using UnityEngine;

public class ArrowControl : MonoBehaviour 
{
	public GameObject objectArrow1,objectArrow2;
	
	private  Vector3 currentArrowPos=Vector3.zero;
	public  Transform currentTransform,currentArrowTrans;
	public ArrowShowState arrowShowState;
	public CurrentRunState currentRunState;
	
	private MyControlPlayer controlPlayer;

	private float distance=2;

	public float angle;
	private float tempRadAngle;
	void Start () 
	{
		objectArrow1.active=false;
		objectArrow2.active=false;
		// The arrow's height is read once here and never changed, so only x and z follow the
		// player.
		currentArrowPos.y=objectArrow1.transform.position.y;
		
		arrowShowState=ArrowShowState.ShowNull;
		currentRunState=CurrentRunState.ShowNull;
		
		controlPlayer=SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer;
	}

	public void SetCurrentState(ArrowShowState _state)
	{
		// Repeated calls with the same state return early, so callers can set the state every
		// frame without re-toggling the objects.
		if(arrowShowState==_state)
		{
			return ;
		}
		
		switch(_state)
		{
		case ArrowShowState.ShowNull:
			objectArrow1.active=false;
			objectArrow2.active=false;
			currentRunState=CurrentRunState.ShowNull;
			break;
		case ArrowShowState.ShowSlow:
			objectArrow1.active=true;
			objectArrow2.active=false;
			currentArrowTrans=objectArrow1.transform;
			currentRunState=CurrentRunState.ShowArrow;
			break;
		case ArrowShowState.ShowQuick:
			objectArrow1.active=false;
			objectArrow2.active=true;
			currentArrowTrans=objectArrow2.transform;
			currentRunState=CurrentRunState.ShowArrow;
			break;
		}
		
		arrowShowState=_state;
	}

	void LateUpdate () 
	{
		switch(currentRunState)
		{
		case CurrentRunState.ShowNull:

			break;
		case CurrentRunState.ShowArrow:
			
			currentArrowTrans.rotation=Quaternion.Euler(0,angle,180);
			
			tempRadAngle=angle*Mathf.Deg2Rad;
			if(controlPlayer.m_dMyControlePlayerData.controlPlayer!=null)
			{
				// The angle is measured from +z toward +x: angle 90 gives an offset of (2, 0) and
				// angle 0 gives (0, 2). With no controlled player the last target position is
				// kept.
				currentArrowPos.x=controlPlayer.m_dMyControlePlayerData.controlPlayer.transform.position.x+distance*Mathf.Sin(tempRadAngle);
				currentArrowPos.z=controlPlayer.m_dMyControlePlayerData.controlPlayer.transform.position.z+distance*Mathf.Cos(tempRadAngle);
			}
			// Vector3.Lerp clamps t to 1, so with 3 the arrow moves straight to the target.
			currentArrowTrans.position=Vector3.Lerp(currentArrowTrans.position,currentArrowPos,3);

			break;
		}
	}
}
