/*
 * Keeps one match's statistics for a blue and a red side as public per-side fields, along with
 * team names, IDs and a give-up flag. Goals change only through BlueTeamGetScore and
 * RedTeamGetScore, and are read back through the two getters or compared by GetScoreEquals.
 */
using UnityEngine;

public class GoalScoresController
{
    public bool isGiveUpGame=false;

    //比分
    public int BlueTeamScores;
    public int RedTeamSocers;

    //球队名字
    public string BlueTeamName;
    public string RedTeamName;

    public int BlueTeamID;
    public int RedTeamID;
    
    //射正
    public int BlueShootInTarget;
    public int RedShootInTarget;

    // 控球时间
    public float BluePossessionTime;
    public float RedPossessionTime;

    //红黄牌（各进行处理）
    public int BlueBookings;
    public int RedBookings;

    //犯规
    public int BlueFouls;
    public int RedFouls;

    //角球
    public int BlueCorners;
    public int RedCorners;

    //越位
    public int BlueOffsides;
    public int RedOffsides;

    //点球
    public int BluePenaltyGoalSum;
    public int BluePenaltyGoalRight;

    public int RedPenaltyGoalSum;
    public int RedPenaltyGoalRight;

    /// <summary>
    /// Sets every counter to zero, as the field defaults already would; team names and IDs are not
    /// set here, so names stay null and IDs stay 0.
    /// </summary>
    public GoalScoresController()
    {
        BlueTeamScores = 0;
        RedTeamSocers = 0;
        BlueShootInTarget = 0;
        RedShootInTarget = 0;
        BluePossessionTime = 0f;
        RedPossessionTime = 0f;
        BlueBookings = 0;
        RedBookings = 0;
        BlueFouls = 0;
        RedFouls = 0;
        BlueCorners = 0;
        RedCorners = 0;
        BlueOffsides = 0;
        RedOffsides = 0;
        BluePenaltyGoalSum = 0;
        BluePenaltyGoalRight = 0;
        RedPenaltyGoalSum = 0;
        RedPenaltyGoalRight = 0;
    }

    /// <summary>
    /// Copies only the two scores from the given instance; IDs, names, the give-up flag and all
    /// other statistics keep their defaults.
    /// </summary>
    public GoalScoresController(GoalScoresController myself)
    {
        BlueTeamScores = myself.BlueTeamScores;
        RedTeamSocers = myself.RedTeamSocers;
    }

    /// <summary>
    /// Fills in identity and starting scores only; shots, possession, bookings, fouls, corners,
    /// offsides and penalty tallies start at zero.
    /// </summary>
    public GoalScoresController(int _MyID, string _BlueTeamName, int _BlueTeamScores,int _OppsID, string _RedTeamName, int _RedTeamSocers)
    {
        BlueTeamID = _MyID;
        RedTeamID = _OppsID;
        BlueTeamScores = _BlueTeamScores;
        RedTeamSocers = _RedTeamSocers;
        BlueTeamName = _BlueTeamName;
        RedTeamName = _RedTeamName;
    }

    //队伍得分
    public void BlueTeamGetScore()
    {
        BlueTeamScores++;
    }
    public void RedTeamGetScore()
    {
        RedTeamSocers++;
    }

    //获得队伍分数
    public int GetBlueTeamScores()
    {
        return BlueTeamScores;
    }

    public int GetRedTeamScores()
    {
        return RedTeamSocers;
    }

    //比较两边的分数情况
    public bool GetScoreEquals()
    {
        // True on any draw, including 0-0 before any goal; for example 2-1 gives false.
        return BlueTeamScores == RedTeamSocers;
    }
}
