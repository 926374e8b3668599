/*
 * Plain movement data for a player: run parameters, rotation parameters, rock input,
 * path-following waypoints, and PlayerData, which bundles these with steering, timers and a
 * movement state machine. The copy constructors build new instances of each part, except the state
 * machine, which is shared by reference. PlayerData copies the static rockPara into an instance
 * field, and ResumeStateAndStaticData restores that field along with the machine's saved state.
 */
using UnityEngine;
using System.Collections.Generic;

public struct PlayerRunPara
{
	public run_mode currentRunMode;
	
	public Vector3 m_dDesPosition;
	public float m_dCurrentSpeed;
	public Vector3 m_vVelocity;
	
	/// <summary>
	/// Created with a period of 1; the copy constructor makes a new regulator from the source's, or
	/// keeps null.
	/// </summary>
	public TimeRegulatorAfterFirst m_TimeRegulator;

	public PlayerRunPara(run_mode _currentRunMode,Vector3 _DesPosition, float _CurrentSpeed, Vector3 _Velocity)
	{
		currentRunMode = _currentRunMode;
		m_dDesPosition = _DesPosition;
		m_dCurrentSpeed = _CurrentSpeed;
		m_vVelocity = _Velocity;
		m_TimeRegulator = new TimeRegulatorAfterFirst(1f);
	}

	public PlayerRunPara(PlayerRunPara copy)
	{
		currentRunMode = copy.currentRunMode;
		m_dDesPosition = copy.m_dDesPosition;
		m_dCurrentSpeed = copy.m_dCurrentSpeed;
		m_vVelocity = copy.m_vVelocity;
		if(copy.m_TimeRegulator == null)
		{
			m_TimeRegulator = null;
		}
		else
		{
			m_TimeRegulator = new TimeRegulatorAfterFirst(copy.m_TimeRegulator);
		}
	}
	
	/// <summary>
	/// Keeps m_dCurrentSpeed equal to the vector's magnitude. Because this is a struct, the setters
	/// change only the instance they are called on.
	/// </summary>
	public void SetVelocty(Vector3 velocity)
	{
		m_vVelocity = velocity;
		m_dCurrentSpeed = velocity.magnitude;
	}
	
	public void SetDestination(Vector3 DesPosition)
	{
		m_dDesPosition = DesPosition;
	}

	public void  SetRunMode(run_mode runMode)
	{
		currentRunMode = runMode;
	}

}
public struct RockMovePara
{
	public bool isRocking;
	public float angle;
	public Vector2 realDistance;
	public bool rockOut;
	public bool rockSentive;
	
	public RockMovePara(bool _isRocking, float _screenAngle, Vector2 _realDistance,bool _rockOut, bool _rockSentive)
	{
		isRocking = _isRocking;
		angle = _screenAngle;
		realDistance = _realDistance;
		rockOut = _rockOut;
		rockSentive = _rockSentive;
	}
	
	public RockMovePara(RockMovePara copy)
	{
		isRocking = copy.isRocking;
		angle = copy.angle;
		realDistance = copy.realDistance;
		rockOut = copy.rockOut;
		rockSentive = copy.rockSentive;
	}
	
}
public struct PlayerRotatePara
{
	public Vector3 heading;
	/// <summary>
	/// Static, so it is shared by all instances and neither constructor sets or copies it.
	/// </summary>
	public static float fixRotation = 270;
	
	public float predictAngle ;
	public void SetDestRotation(float _destAngle)
	{
		destAngle = _destAngle;
	}
	public void SetPredictAngle(float _predictAngle)
	{
		predictAngle = _predictAngle;
	}
	public float destAngle;
	public float m_dMaxTurnRate ;
	
	public PlayerRotatePara(float _predictAngle, float _destAngle, float _dMaxTurnRate)
	{
		predictAngle = _predictAngle;
		destAngle = _destAngle;
		m_dMaxTurnRate = _dMaxTurnRate;
		// A new rotation starts with a zero heading.
		heading = new Vector3(0,0,0);
	}
	
	public PlayerRotatePara(PlayerRotatePara copy)
	{
		heading = copy.heading;
		predictAngle = copy.predictAngle;
		destAngle = copy.destAngle;
		m_dMaxTurnRate = copy.m_dMaxTurnRate;
	}
}
public class RunModePara_PathFollowing
{
	/// <summary>
	/// Keeps a reference to the caller's list, not a copy, and restarts at the first waypoint.
	/// </summary>
	public void SetPath (List<Vector3> _path)
	{
		pathList = _path;
		currentNode = 0;
	}

	public bool GetCurrentNode(ref Vector3 CurrentNodePos)
	{
		// Returns false and leaves CurrentNodePos untouched when the index is outside the list,
		// for example when the list is empty.
		if(currentNode >= pathList.Count || currentNode <0)
		{
			return false;
		}
		CurrentNodePos =pathList[currentNode];

		return true;
	}

	public void SetNextNode()
	{
		this.currentNode ++ ;
		// Advancing past the end clamps to the last waypoint, so it repeats. On an empty list the
		// index becomes -1, which GetCurrentNode rejects.
		if(currentNode >= pathList.Count)
		{
			currentNode = pathList.Count-1;
		}
	}

	public RunModePara_PathFollowing()
	{
		pathList = new List<Vector3>();
		this.currentNode = 0;
	}

	public RunModePara_PathFollowing(RunModePara_PathFollowing copy)
	{
		// Copies the waypoints into a new list so the two objects do not share it.
		pathList = new List<Vector3>();
		for(var i =0 ; i<copy.pathList.Count;i++)
		{
			pathList.Add(copy.pathList[i]);
			currentNode = copy.currentNode;
		}
	}

	public List<Vector3> pathList;
	public int currentNode;
}
public class PlayerData {
	
	public MySteeringBehaviors steering;
	public PlayerRotatePara m_pRotatePara;
	public PlayerRunPara m_pRunPara;
	/// <summary>
	/// A single static value shared by every PlayerData and read by
	/// MySteeringBehaviors.RockControl; rockPara_NotStatic is this instance's snapshot of it.
	/// </summary>
	public static RockMovePara rockPara = new RockMovePara();
	public RockMovePara rockPara_NotStatic = new RockMovePara();

	public TimeRegulatorAfterFirst m_pShootRegulator;
	public RunTimeController m_pTimeController;
	public PlayerMoveControlParameter m_pMoveParameter;

	public SimpleStateMachine<Player>   m_pPlayerMoveMachine;
  	public   State<Player>  m_dCurrentMoveState;

	public PlayerData()
	{		
	}

	public PlayerData(PlayerData copy)
	{
		steering = new MySteeringBehaviors(copy.steering);
		m_pRotatePara = new PlayerRotatePara(copy.m_pRotatePara);
		m_pRunPara = new PlayerRunPara(copy.m_pRunPara);
		if(copy.m_pShootRegulator == null)
		{
			m_pShootRegulator = null;
		}
		else
		{
			m_pShootRegulator = new TimeRegulatorAfterFirst(copy.m_pShootRegulator);
		}
		m_pTimeController = new RunTimeController(copy.m_pTimeController);
		m_pMoveParameter = new PlayerMoveControlParameter(copy.m_pMoveParameter);
		
		// The machine is shared, not copied, so its current state is recorded here for a later
		// restore.
		m_pPlayerMoveMachine = copy.m_pPlayerMoveMachine;
		if(m_pPlayerMoveMachine != null)
			m_dCurrentMoveState = m_pPlayerMoveMachine.GetCurrentState();
		rockPara_NotStatic = new RockMovePara(rockPara);
	}


	/// <summary>
	/// Puts the recorded state back into the shared machine and writes this snapshot into the
	/// static rockPara, which affects every player.
	/// </summary>
	public void ResumeStateAndStaticData()
	{
		if(m_pPlayerMoveMachine != null)
			m_pPlayerMoveMachine.SetCurrentState(m_dCurrentMoveState);

		rockPara = new RockMovePara(rockPara_NotStatic);
	}
}
