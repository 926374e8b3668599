/*
 * Holds the state of a foul, offside call or penalty shootout: who fouled whom, their positions
 * and heading at that moment, the kick area, the referee's serve destination and serve flag, and
 * each team's shootout players. One constructor starts a fresh record and the other copies an
 * existing one.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameFoulPara
{
    public bool hasFouled;
    public MyPlayerBase foulPlayer;
    public MyPlayerBase beFouledPlayer;
    public FouledType fouledType;
    public Vector3 foulPlayerPosition;
    public Vector3 beFouledPlayerPosition;
    public Vector3 beFouledPlayerHeading;
    public DirectAndIndirectPosition kickArea;
    public team_color foulTeamColor;

    public bool hasOffside;///< 是否越位
    public Vector3 offsidePosition;///< 越位时的抬头坐标

    public Vector3 mainJudgerDestinaition; ///< 裁判的发球位置
    public bool beginServeTag;  ///< 开始发球标志位
    public int CurrentPenaltyShootoutNumber;
    public int PenaltyShootoutPlayerNumber;
    public List<MyPlayerBase> BlueTeamPenalPlayers;
    public List<MyPlayerBase> RedTeamPenalPlayers;

    /// <summary>
    /// Sets only the foul and offside flags and the fouling player; offsidePosition and
    /// mainJudgerDestinaition start at zero, both shootout lists start empty, and every other field
    /// keeps its default value.
    /// </summary>
    public GameFoulPara(bool _hasFouled, MyPlayerBase _foulPlayer, bool _hasOffside)
    {
        hasOffside = _hasOffside;
        offsidePosition = Vector3.zero;
        hasFouled = _hasFouled;
        foulPlayer = _foulPlayer;
        mainJudgerDestinaition = Vector3.zero;
        BlueTeamPenalPlayers = new List<MyPlayerBase>();
        RedTeamPenalPlayers = new List<MyPlayerBase>();
    }
    public GameFoulPara(GameFoulPara myself)
    {
        hasFouled = myself.hasFouled;
        foulPlayer = myself.foulPlayer;
        beFouledPlayer = myself.beFouledPlayer;
        fouledType = myself.fouledType;
        foulTeamColor = myself.foulTeamColor;
        hasOffside = myself.hasOffside;
        offsidePosition = myself.offsidePosition;
        mainJudgerDestinaition = myself.mainJudgerDestinaition;
        beginServeTag = myself.beginServeTag;
        kickArea = myself.kickArea;
        foulPlayerPosition = myself.foulPlayerPosition;
        beFouledPlayerPosition = myself.beFouledPlayerPosition;
        beFouledPlayerHeading = myself.beFouledPlayerHeading;
        CurrentPenaltyShootoutNumber = myself.CurrentPenaltyShootoutNumber;
        PenaltyShootoutPlayerNumber = myself.PenaltyShootoutPlayerNumber;
        // Each list is a new instance filled element by element, so adding to or removing from the
        // copy's lists leaves the source's lists unchanged. The source's lists must be non-null;
        // both constructors set them, but a caller can replace these public fields.
        BlueTeamPenalPlayers = new List<MyPlayerBase>();
        for (int i = 0; i < myself.BlueTeamPenalPlayers.Count; i++)
        {
            BlueTeamPenalPlayers.Add(myself.BlueTeamPenalPlayers[i]);
        }
        RedTeamPenalPlayers = new List<MyPlayerBase>();
        for (int i = 0; i < myself.RedTeamPenalPlayers.Count; i++)
        {
            RedTeamPenalPlayers.Add(myself.RedTeamPenalPlayers[i]);
        }
       
    }
}
