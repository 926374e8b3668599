using UnityEngine;

/// <summary>
/// The match: the root of the playing scene. Awake builds the pitch (goals, areas, clock, score,
/// the ball on its ground), the two teams of the current game mode, the human's control and the
/// pitch's state machine, which runs the course of the match. Update advances the match in fixed
/// logic steps of SoccerPitchData.updateTime.
/// </summary>
public class SoccerPitch : MonoBehaviour
{
    private static SoccerPitch instance;

    public static bool ShowBackNumber = true;
    public static bool ShowShadow = true;
    /// <summary>Players move by their own steering; engine physics only moves the ball.</summary>
    public static bool UseRigidbody = false;
    /// <summary>True while a replay runs; replays are not recorded here, so it stays false.</summary>
    public static bool isPlayingBack = false;

    public SoccerBall ball;
    public PlayingControlObject playingControl;
    public FootballAudioControl audioControl;

    [System.NonSerialized]
    public SoccerPitchData m_dSoccerPitchData;

    /// <summary>Seconds a line of the shape waits, per line away from the carrier, before it moves.</summary>
    private const float LineUpdateDelay = 0.2f;
    private const float BallRadius = 0.11f;

    public static SoccerPitch GetInstance()
    {
        return instance;
    }

    void Awake()
    {
        instance = this;
        MyBaseGameEntity.ClearEntities();
        MyRange.ClearMyRange();

        m_dSoccerPitchData = new SoccerPitchData();
        SoccerPitchData data = m_dSoccerPitchData;
        data.m_pLeftGoal = new Goal(new Vector3(-GameRegion.goalXEdge, 0f, GameRegion.pitchLeftBottom.z), new Vector3(GameRegion.goalXEdge, GameRegion.goalYEdge, GameRegion.pitchLeftBottom.z), GameRegion.leftGoalFacing);
        data.m_pRightGoal = new Goal(GameRegion.rightGoalLeftBottom, GameRegion.rightGoalRightTop, GameRegion.rightGoalFacing);
        data.m_pPlayingArea = new Region(GameRegion.pitchLeftBottom, GameRegion.pitchRightTop);
        data.m_pLeftBigExclusionArea = new Region(GameRegion.leftBigExclusionAreaLeftBottom, GameRegion.leftBigExclusionAreaRightTop);
        data.m_pLeftSmallExclusionArea = new Region(GameRegion.leftSmallExclusionAreaLeftBottom, GameRegion.leftSmallExclusionAreaRightTop);
        data.m_pRightBigExclusionArea = new Region(GameRegion.rightBigExclusionAreaLeftBottom, GameRegion.rightBigExclusionAreaRightTop);
        data.m_pRightSmallExclusionArea = new Region(GameRegion.rightSmallExclusionAreaLeftBottom, GameRegion.rightSmallExclusionAreaRightTop);
        data.m_dFoulParameter = new GameFoulPara(false, null, false);
        data.AttackLine1Reg = new FlexibleTimeController();
        data.AttackLine2Reg = new FlexibleTimeController();
        data.AttackLine3Reg = new FlexibleTimeController();
        data.AttackLine4Reg = new FlexibleTimeController();
        data.AttackLine5Reg = new FlexibleTimeController();
        data.DefendLine1Reg = new FlexibleTimeController();
        data.DefendLine2Reg = new FlexibleTimeController();
        data.DefendLine3Reg = new FlexibleTimeController();
        data.DefendLine4Reg = new FlexibleTimeController();
        data.DefendLine5Reg = new FlexibleTimeController();
        data.BlewWhistleTimeRegualator = new FlexibleTimeController();
        // The setting is the length of a half; the clock counts the whole match.
        float halfLength = GameData.ReadCurrentSelectWhichGameMode() == GameMode.GM_QuickPlay ? GameData.ReadQuickPlayGameTime() : GameData.ReadSettingSystemGameTime();
        data.gameTimeControl = new GameTimeController(2f * halfLength);

        SetUpBallAndGround();
        data.m_pBall = ball;

        data.m_pBlueTeam = new GameObject("BlueTeam").AddComponent<SoccerTeam>();
        data.m_pRedTeam = new GameObject("RedTeam").AddComponent<SoccerTeam>();
        data.m_pBlueTeam.InitCallBySoccerPitchAwake(this, team_color.blue, team_region.left, TeamProperties(team_color.blue));
        data.m_pRedTeam.InitCallBySoccerPitchAwake(this, team_color.red, team_region.right, TeamProperties(team_color.red));
        data.m_pBlueTeam.SetOpponents(data.m_pRedTeam);
        data.m_pRedTeam.SetOpponents(data.m_pBlueTeam);
        data.m_pScoreController = new GoalScoresController(data.m_pBlueTeam.m_dSoccerTeamData.TeamID, TeamName(data.m_pBlueTeam),
            0, data.m_pRedTeam.m_dSoccerTeamData.TeamID, TeamName(data.m_pRedTeam), 0);

        data.m_pControlledPlayer = new MyControlPlayer(ball, playingControl);
        data.inputEntity = new InputEntity(InputEntityStates.EmptyState.GetInstance(), data.m_pControlledPlayer);
        data.pitchEntity = new SoccerPitchEntity(this);
        SoccerPitchData.pitchCurrentState = pitch_state.GameStartState;
        SoccerPitchData.pitchPreviousState = pitch_state.GameStartState;
    }

    /// <summary>
    /// The ball is a sphere with the pitch's bounce; the ground under the pitch is a thick box
    /// whose top is at height 0.
    /// </summary>
    private void SetUpBallAndGround()
    {
        PhysicMaterial turf = new PhysicMaterial();
        turf.bounciness = ParamLoader.groundBounce;
        SphereCollider ballCollider = ball.gameObject.AddComponent<SphereCollider>();
        ballCollider.radius = BallRadius;
        ballCollider.material = turf;
        ball.rigidbody.useGravity = true;
        ball.transform.position = new Vector3(0f, BallRadius, 0f);

        GameObject ground = new GameObject("Ground");
        ground.transform.parent = transform;
        ground.transform.position = new Vector3(0f, -1f, 0f);
        BoxCollider groundCollider = ground.AddComponent<BoxCollider>();
        groundCollider.size = new Vector3(200f, 2f, 200f);
        groundCollider.material = turf;
    }

    /// <summary>The human's team in the current mode (blue), or its opponent (red).</summary>
    private static CountryTeamProperties TeamProperties(team_color color)
    {
        switch (GameData.ReadCurrentSelectWhichGameMode())
        {
            case GameMode.GM_Club:
                return color == team_color.blue ? ReadTeamAndPlayerData.GetTeamClubCurrentData() : ReadTeamAndPlayerData.GetTeamClubInitialData(GameData.ReadClubOppsTeamNumber());
            case GameMode.GM_Country:
                return color == team_color.blue ? ReadTeamAndPlayerData.GetTeamCountryCurrentData() : ReadTeamAndPlayerData.GetTeamCountryInitialData(GameData.ReadCountryOppsTeamNumber());
            default:
                return color == team_color.blue ? ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData() : ReadTeamAndPlayerData.GetTeamClubInitialData(GameData.ReadQuickPlayOppsTeamNumber());
        }
    }

    private static string TeamName(SoccerTeam team)
    {
        return GameData.ReadCurrentSelectWhichGameMode() == GameMode.GM_Country ? ResourcesName.CountryFlagString[team.m_dSoccerTeamData.TeamID] : ResourcesName.ClubFlagString[team.m_dSoccerTeamData.TeamID];
    }

    /// <summary>Runs as many logic steps as the time passed allows, at most Max_Frame_Skip a frame.</summary>
    void Update()
    {
        SoccerPitchData data = m_dSoccerPitchData;
        data.executionTime += Time.deltaTime;
        data.loops = 0;
        // On a TV box InputEntity.Update reads no touches and leaves the input states alone; they
        // read the remote here, once a frame, so that a press is not missed on a frame without a step.
        if (AndroidUnityInteract.IsTVModeGame)
            data.inputEntity.GetFSM().Update();
        while (SoccerPitchData.LogicTime + SoccerPitchData.updateTime <= data.executionTime && data.loops < SoccerPitchData.Max_Frame_Skip)
        {
            data.inputEntity.Update();
            data.inputEntity.MyUpdate();
            data.pitchEntity.Update();
            SoccerPitchData.LogicTime += SoccerPitchData.updateTime;
            data.loops++;
        }
        // A frame too long to catch up on is dropped rather than carried on.
        if (data.loops == SoccerPitchData.Max_Frame_Skip)
            data.executionTime = SoccerPitchData.LogicTime;
    }

    public SoccerBall Ball()
    {
        return ball;
    }

    public Region PlayingArea()
    {
        return m_dSoccerPitchData.m_pPlayingArea;
    }

    public SoccerTeam GetBlueTeam()
    {
        return m_dSoccerPitchData.m_pBlueTeam;
    }

    public SoccerTeam GetRedTeam()
    {
        return m_dSoccerPitchData.m_pRedTeam;
    }

    /// <summary>
    /// A team wins the ball, and the player is its carrier. When the ball changes sides both teams
    /// change their shape, and the loser's defending orders end. On the blue side the human takes
    /// the carrier.
    /// </summary>
    public void SetControlTeam(team_color color, MyPlayerBase player)
    {
        SoccerTeam team = color == team_color.blue ? GetBlueTeam() : GetRedTeam();
        SoccerTeam opponents = team.GetOpponents();
        bool changed = !team.InControl();
        team.SetControllingPlayer(player);
        team.SetReceiver(null);
        opponents.LostControl();
        opponents.SetReceiver(null);
        SoccerPitchData.lastTouchTheSoccerTeam = color;
        m_dSoccerPitchData.m_pCurrentControlTeam = color;
        if (changed)
        {
            ResetShape(team, true);
            ResetShape(opponents, false);
        }
        team.SetSupportingPlayer(team.GetBestSupportingAttacker());
        if (color == team_color.blue && player != null)
            m_dSoccerPitchData.m_pControlledPlayer.SetControlPlayer(player.m_dMyPlayerBaseData.m_pPlayer, MyControlPlayerStates.RunWithoutBall.GetInstance());
    }

    private static void ResetShape(SoccerTeam team, bool attacking)
    {
        SoccerTeamData data = team.m_dSoccerTeamData;
        data.m_pPlayersNotInRightRow.Clear();
        data.m_pPlayersNotInRightPosRunOff.Clear();
        data.m_pOppsPlayersInDangerousRegion.Clear();
        data.m_pPlayersDefendOppsInDangerousRegion.Clear();
        data.m_pPlayerStealing = null;
        foreach (MyPlayerBase player in data.m_pPlayers)
        {
            player.ResetXBaseAndZBaseStandPos(attacking);
            if (attacking && player.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState() != CommonBeStealed.GetInstance())
                player.m_dMyPlayerBaseData.m_pSubMathchine.ChangeState(null);
        }
    }

    /// <summary>
    /// The carrier's line of the attacking and defending shapes moves at once, the others one
    /// LineUpdateDelay later per line away from it.
    /// </summary>
    public void ResetLineUpdateTime(PlayerFourPosition position)
    {
        int line = position == PlayerFourPosition.forward ? 5 : (position == PlayerFourPosition.halfback ? 3 : (position == PlayerFourPosition.rearguard ? 1 : 0));
        SoccerPitchData data = m_dSoccerPitchData;
        FlexibleTimeController[] attack = { data.AttackLine1Reg, data.AttackLine2Reg, data.AttackLine3Reg, data.AttackLine4Reg, data.AttackLine5Reg };
        FlexibleTimeController[] defend = { data.DefendLine1Reg, data.DefendLine2Reg, data.DefendLine3Reg, data.DefendLine4Reg, data.DefendLine5Reg };
        for (int i = 0; i < 5; i++)
        {
            attack[i].ResetPeriodTime(Mathf.Abs(i + 1 - line) * LineUpdateDelay);
            defend[i].ResetPeriodTime(Mathf.Abs(i + 1 - line) * LineUpdateDelay);
        }
    }

    /// <summary>A pass found the receiver offside: the pitch stops play at the next step.</summary>
    public void HasOffsideSaveState(Player receiver)
    {
        m_dSoccerPitchData.m_dFoulParameter.hasOffside = true;
        m_dSoccerPitchData.m_dFoulParameter.offsidePosition = receiver.Pos();
    }

    /// <summary>A sliding tackle hit the carrier first: the pitch stops play at the next step.</summary>
    public void HasFouled(MyPlayerBase foulPlayer, MyPlayerBase beFouledPlayer, SlidingBallStates card)
    {
        GameFoulPara foul = m_dSoccerPitchData.m_dFoulParameter;
        foul.hasFouled = true;
        foul.foulPlayer = foulPlayer;
        foul.beFouledPlayer = beFouledPlayer;
        foul.foulTeamColor = foulPlayer.Team().Color();
        foul.foulPlayerPosition = foulPlayer.Pos();
        foul.beFouledPlayerPosition = beFouledPlayer.Pos();
        foul.fouledType = card == SlidingBallStates.FirstTouchPlayer_RedCard ? FouledType.RedCard
            : (card == SlidingBallStates.FirstTouchPlayer_YellowCard ? FouledType.YellowCard : FouledType.NoCard);
    }

    /// <summary>Replays are not recorded, so there is no frame to keep.</summary>
    public void ShouldSaveCurrentFrameData()
    {
    }

    /// <summary>Ends a replay and its overlay.</summary>
    public void GiveUpPlayBack()
    {
        isPlayingBack = false;
        UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_PlayingBack, UI_Manage_Message.UMM_NULL);
    }
}
