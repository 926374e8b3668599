using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Everything a SoccerTeam knows about itself: identity, players and their roles in play, the
/// positions of its lines, its goals and areas, and the snapshot kept for the offside replay.
/// </summary>
public class SoccerTeamData
{
    /// <summary>The z of the offside line, worked out by HasOffSide.</summary>
    public static float ZOffsidePos;
    /// <summary>How compressed the attacking lines are; the defending team spaces its lines by it.</summary>
    public static AttackLineStates attackLineState = AttackLineStates.AttackNormal;

    public CountryTeamProperties TeamInfo;
    public int TeamID;
    public team_formation m_pTeamFormation;
    public team_color m_Color;
    public team_region m_pTeamRegion;
    public SoccerPitch m_pPitch;
    public SoccerTeam m_pOpponents;
    public SoccerTeamEntity m_pTeamEntity;

    public List<MyPlayerBase> m_pPlayers;
    public List<MyPlayerBase> m_pPlayersNotInRightRow;
    public List<MyPlayerBase> m_pPlayersNotInRightPosRunOff;
    public List<MyPlayerBase> m_pOppsPlayersInDangerousRegion;
    public List<MyPlayerBase> m_pPlayersDefendOppsInDangerousRegion;

    /// <summary>Line 0 is the keeper's, lines 1 to 5 run from the defence to the attack.</summary>
    public List<MyPlayerBase>[] m_pLinesPeople = new List<MyPlayerBase>[6];
    public bool[] m_dHasChangePlayerNum = new bool[6];
    public float[] m_dPlayersLines = new float[6];

    public MyPlayerBase m_pControllingPlayer;
    public MyPlayerBase m_pReceivingPlayer;
    public MyPlayerBase m_pSupportingPlayer;
    public MyPlayerBase m_pPlayerClosestToBall;
    public MyPlayerBase m_pPlayerStealing;
    public MyPlayerBase m_pGoalKeeper;
    public MyPlayerBase m_pServerPlayer;
    public float m_dDistSqToBallOfClosestPlayer;

    public Goal m_pHomeGoal;
    public Goal m_pOpponentsGoal;
    public Region m_pHomeBigExclusionArea;
    public Region m_pHomeSmallExclusionArea;
    public SupportSpotCalculator m_pSupportSpotCalc;
    public ForcesFigureAssist m_pForcesFigureAssistCal;
    public FlexibleTimeController m_pFigureFindWayUpdateTime;
    public RunModePara_PathFollowing m_pFigureFindWayPathFollowing;

    public bool isServeTeam;
    public bool m_pGoalKeeperGetTheBall;

    /// <summary>Each player's placement and animation when the offside snapshot was taken.</summary>
    public Vector3[] positions = new Vector3[11];
    public Quaternion[] rotations = new Quaternion[11];
    public animation_type[] animationType = new animation_type[11];
    public string[] animationName = new string[11];
    public float[] animationTime = new float[11];

    public AttackTempParam m_dAttackTempParam = new AttackTempParam();
}
