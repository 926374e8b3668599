using UnityEngine;

/// <summary>
/// The state of a player's steering: speed caps, the current velocity, and the parameters of each
/// run mode.
/// </summary>
public class MySteeringBehaviorsData
{
    public Player m_Player;

    public float m_dMaxSpeedRunWithBall;
    public float m_dMaxSpeedRunWithoutBall;
    public float m_dSlowSpeedRunWithBall;
    public float m_dSlowSpeedRunWithoutBall;
    public float m_dCurrentMaxSpeedRun;
    public float m_dCurrentSpeed;
    public SpeedType m_pCurrentSpeedType;

    public Vector3 m_dCurrentVelocity = Vector3.zero;
    public Vector3 collisionAvoidanceForceDir = Vector3.zero;
    public TimeRegulatorAfterFirst collisionAvoidanceUpdateTime;

    // Arrive and Dribble are set field by field, the others are handed in by SetRunModePara.
    public RunModePara_Arrive runModePara_Arrive = new RunModePara_Arrive();
    public RunModePara_Dribble runModePara_Dribble = new RunModePara_Dribble();
    public RunModePara_Seek runModePara_Seek;
    public RunModePara_Pursuit runModePara_Pursuit;
    public RunModePara_Walk runModePara_Walk;
    public RunModePara_RockControl runModePara_RockControl;

    public MySteeringBehaviorsData()
    {
    }

    /// <summary>A snapshot: values are copied, the run-mode parameters are shared.</summary>
    public MySteeringBehaviorsData(MySteeringBehaviorsData copy)
    {
        m_Player = copy.m_Player;
        m_dMaxSpeedRunWithBall = copy.m_dMaxSpeedRunWithBall;
        m_dMaxSpeedRunWithoutBall = copy.m_dMaxSpeedRunWithoutBall;
        m_dSlowSpeedRunWithBall = copy.m_dSlowSpeedRunWithBall;
        m_dSlowSpeedRunWithoutBall = copy.m_dSlowSpeedRunWithoutBall;
        m_dCurrentMaxSpeedRun = copy.m_dCurrentMaxSpeedRun;
        m_dCurrentSpeed = copy.m_dCurrentSpeed;
        m_pCurrentSpeedType = copy.m_pCurrentSpeedType;
        m_dCurrentVelocity = copy.m_dCurrentVelocity;
        collisionAvoidanceForceDir = copy.collisionAvoidanceForceDir;
        collisionAvoidanceUpdateTime = new TimeRegulatorAfterFirst(copy.collisionAvoidanceUpdateTime);
        runModePara_Arrive = copy.runModePara_Arrive;
        runModePara_Dribble = copy.runModePara_Dribble;
        runModePara_Seek = copy.runModePara_Seek;
        runModePara_Pursuit = copy.runModePara_Pursuit;
        runModePara_Walk = copy.runModePara_Walk;
        runModePara_RockControl = copy.runModePara_RockControl;
    }
}
