/*
 * Runs the match as one shared state whose Execute switches on the static
 * SoccerPitchData.pitchCurrentState. Every stoppage goes through SetRestart: it records the
 * serving side, the spot and the server, stops the clock and the human's input, and sets a restart
 * state. Later steps reach Restart, which waits out CommonTimeRegulator and then
 * BlewWhistleTimeRegualator, then has the server pass or shoot and sets GamePlaying. Each Play
 * step updates the players and the ball, then checks for a goal, the ball out, offside, a foul and
 * the clock, in that order. The first of these that applies stops play for that step. FullTime and
 * StopMatch end in GameOver, where Execute does nothing more.
 */
using UnityEngine;

namespace SoccerPitchStates
{
    /// <summary>
    /// The course of the match, by SoccerPitchData.pitchCurrentState: the start, each restart
    /// (kick-off, throw-in, corner, goal kick, free kick) while the server walks to the ball and the
    /// others take their places, open play with its clock, goals, the ball leaving the pitch,
    /// offside and fouls, half time, extra time and a shoot-out in a cup knockout, and full time.
    /// </summary>
    public class GlobalSoccerPitchState : State<SoccerPitchEntity>
    {
        /// <summary>Seconds before a restart is taken, and after a goal before the kick-off.</summary>
        private const float RestartWait = 1.5f;
        /// <summary>
        /// KickOff adds this to RestartWait after a goal, so the kick-off waits 1.5 + 3 = 4.5
        /// seconds, and a late server is put on the ball at 4.5 + 4 = 8.5 seconds.
        /// </summary>
        private const float GoalWait = 3f;
        /// <summary>A server not at the ball this long after the wait is put there.</summary>
        private const float ServerLateTime = 4f;

        /// <summary>
        /// GetInstance creates the single instance, and every later call reuses it. firstKickOff
        /// lives on that instance, so it keeps its value from one step to the next; StartMatch sets
        /// it again at the start of each match.
        /// </summary>
        private static GlobalSoccerPitchState instance;
        /// <summary>Which team kicked off the match, so the other kicks off the second half.</summary>
        private team_color firstKickOff;

        public static GlobalSoccerPitchState GetInstance()
        {
            if (instance == null)
                instance = new GlobalSoccerPitchState();
            return instance;
        }

        /// <summary>
        /// States not listed here are the restart kinds set by SetRestart (kick-off, throw-in,
        /// corner, goal kick, offside, penalty, free kick), and all of them go to Restart. A
        /// shoot-out is played out inside FullTime within a single call, so that state needs no
        /// step of its own.
        /// </summary>
        public override void Execute(SoccerPitchEntity entity)
        {
            SoccerPitch pitch = entity.m_dSoccerPitchEntityData.pitch;
            switch (SoccerPitchData.pitchCurrentState)
            {
                case pitch_state.GameStartState:
                    // StartMatch runs only while the state is GameStartState, which
                    // SoccerPitch.Awake sets. It runs once per match, because KickOff moves the
                    // state on to GameMiddleReserve.
                    StartMatch(entity, pitch);
                    break;
                case pitch_state.GamePlaying:
                    Play(entity, pitch);
                    break;
                case pitch_state.GameOver:
                case pitch_state.GamePenaltyShootout:
                    break;
                default:
                    Restart(entity, pitch);
                    break;
            }
        }

        private static SoccerPitchData Data(SoccerPitch pitch)
        {
            return pitch.m_dSoccerPitchData;
        }

        private void StartMatch(SoccerPitchEntity entity, SoccerPitch pitch)
        {
            SoccerTeam blue = pitch.GetBlueTeam();
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_UIPlaying);
            // Each mode keeps its own flag for whether the human's side kicks off. Any mode other
            // than club or country reads the quick-play flag.
            bool blueServes = GameData.ReadCurrentSelectWhichGameMode() == GameMode.GM_Club ? GameData.ReadIsMyTeamServe()
                : (GameData.ReadCurrentSelectWhichGameMode() == GameMode.GM_Country ? GameData.ReadCountryModeServe() : GameData.ReadQuickPlayModeServe());
            SoccerTeam server = blueServes ? blue : blue.GetOpponents();
            firstKickOff = server.Color();
            // The human starts on the last blue member, the same member KickOff picks as the
            // server when blue kicks off.
            Data(pitch).m_pControlledPlayer.SetControlPlayer(blue.GetMembers()[blue.GetMembers().Count - 1].m_dMyPlayerBaseData.m_pPlayer, MyControlPlayerStates.RunWithoutBall.GetInstance());
            // An extra wait of 0 means the opening kick-off waits only RestartWait.
            KickOff(entity, pitch, server, 0f);
        }

        private static void KickOff(SoccerPitchEntity entity, SoccerPitch pitch, SoccerTeam team, float extraWait)
        {
            // The server is the last member of the kicking side, and Restart passes to the
            // second-to-last. A kick-off therefore needs at least two members on that side.
            SetRestart(entity, pitch, pitch_state.GameMiddleReserve, team, GameRegion.kickOffBallPos, team.GetMembers()[team.GetMembers().Count - 1], extraWait);
            // Everyone is put straight onto his kick-off spot.
            foreach (SoccerTeam side in new SoccerTeam[] { pitch.GetBlueTeam(), pitch.GetRedTeam() })
                foreach (MyPlayerBase player in side.GetMembers())
                {
                    // Every player is moved onto his spot at once, after SetRestart has recorded
                    // the serving side and the spot. At other restarts only a server who is late
                    // is moved.
                    player.m_dMyPlayerBaseData.m_pPlayer.transform.position = CommonPlayerStates.PlayerPlay.RestartPosition(player);
                    player.m_dMyPlayerBaseData.m_pPlayer.SetRotationToBall();
                }
        }

        /// <summary>
        /// Stops play for a restart: the ball is placed on the spot, the server of the serving team
        /// walks to it, the clock and the human's input stop.
        /// </summary>
        private static void SetRestart(SoccerPitchEntity entity, SoccerPitch pitch, pitch_state kind, SoccerTeam serveTeam, Vector3 spot, MyPlayerBase server, float extraWait)
        {
            SoccerPitchData data = Data(pitch);
            // The state that was interrupted, usually GamePlaying, is kept as the previous state.
            // Restart overwrites it with the restart kind when play resumes.
            SoccerPitchData.pitchPreviousState = SoccerPitchData.pitchCurrentState;
            SoccerPitchData.pitchCurrentState = kind;
            // The spot is clamped first, so soccerServePos and the ball both take the clamped
            // position.
            spot = CommonPlayerStates.PlayerPlay.Clamp(spot);
            SoccerPitchData.soccerServeTeam = serveTeam.Color();
            SoccerPitchData.soccerServePos = spot;
            data.m_pServeTeam = serveTeam;
            // The foul and offside flags are cleared here. Without this, the next Play step would
            // read the same flag again and stop play at once.
            data.m_dFoulParameter.hasFouled = false;
            data.m_dFoulParameter.hasOffside = false;
            data.gameTimeControl.SetGameTimeEnable(false);
            // Input stays off until Restart switches it to DoubleTouchState. The on-screen stick
            // is released so that the human's player does not keep running.
            data.inputEntity.ChangeStatesFSM(InputEntityStates.EmptyState.GetInstance());
            PlayerData.rockPara.isRocking = false;

            pitch.Ball().StopBall();
            // The ball is stopped before it is moved and rests at 0.11, the same value as
            // SoccerPitch.BallRadius, so it sits on top of the ground.
            pitch.Ball().SetPosition(new Vector3(spot.x, 0.11f, spot.z));
            foreach (SoccerTeam team in new SoccerTeam[] { pitch.GetBlueTeam(), pitch.GetRedTeam() })
            {
                team.LostControl();
                team.SetReceiver(null);
                // Only the serving side gets a server index. List.IndexOf gives -1 when the server
                // is not among its members, and the other side gets -1 anyway.
                team.SetServer(team == serveTeam ? team.GetMembers().IndexOf(server) : -1);
                team.m_dSoccerTeamData.m_pPlayerStealing = null;
                team.m_dSoccerTeamData.m_pOppsPlayersInDangerousRegion.Clear();
                team.m_dSoccerTeamData.m_pPlayersDefendOppsInDangerousRegion.Clear();
                foreach (MyPlayerBase player in team.GetMembers())
                {
                    // Clearing each player's sub-state ends any individual order. The serving side
                    // then takes its attacking stand positions, and the other side its defending
                    // ones.
                    player.m_dMyPlayerBaseData.m_pSubMathchine.ChangeState(null);
                    player.ResetXBaseAndZBaseStandPos(team == serveTeam);
                }
            }
            // The first timer gates the whole restart. The second one lets the server walk for
            // ServerLateTime longer. For example, at a throw-in the kick is due at 1.5 seconds,
            // and a server who is still away is put on the spot at 5.5 seconds.
            entity.m_dSoccerPitchEntityData.CommonTimeRegulator.ResetPeriodTime(RestartWait + extraWait);
            data.BlewWhistleTimeRegualator.ResetPeriodTime(RestartWait + extraWait + ServerLateTime);
        }

        /// <summary>Once the wait is over and the server is at the ball, he plays it to a teammate.</summary>
        private static void Restart(SoccerPitchEntity entity, SoccerPitch pitch)
        {
            SoccerPitchData data = Data(pitch);
            SoccerTeam serveTeam = data.m_pServeTeam;
            // The server is the member whose index SetRestart passed to SetServer on the serving
            // side.
            MyPlayerBase server = serveTeam.GetServer();
            if (!entity.m_dSoccerPitchEntityData.CommonTimeRegulator.IsTimeEnd())
                return;
            // The server's distance to his spot is measured on the ground plane. A squared length
            // above 1 means he is more than one unit away.
            Vector3 serverSpot = CommonPlayerStates.PlayerPlay.RestartPosition(server);
            Vector3 toSpot = serverSpot - server.Pos();
            toSpot.y = 0f;
            if (toSpot.sqrMagnitude > 1f)
            {
                if (!data.BlewWhistleTimeRegualator.IsTimeEnd())
                    return;
                // Once the grace time is over, a server who is still away is put on his spot, so a
                // restart cannot stall.
                server.m_dMyPlayerBaseData.m_pPlayer.transform.position = serverSpot;
            }
            server.m_dMyPlayerBaseData.m_pPlayer.SetRotationToBall();
            serveTeam.SetServer(-1);

            // At a kick-off the ball goes to the second-to-last member. Every other restart lets
            // GetPassPlayer choose the receiver.
            MyPlayerBase receiver = SoccerPitchData.pitchCurrentState == pitch_state.GameMiddleReserve
                ? serveTeam.GetMembers()[serveTeam.GetMembers().Count - 2] : serveTeam.GetPassPlayer(server);
            // The previous state now holds the restart kind. The penalty check below reads it
            // after this assignment, so the order of these lines matters.
            SoccerPitchData.pitchPreviousState = SoccerPitchData.pitchCurrentState;
            SoccerPitchData.pitchCurrentState = pitch_state.GamePlaying;
            data.gameTimeControl.SetGameTimeEnable(true);
            data.inputEntity.ChangeStatesFSM(InputEntityStates.DoubleTouchState.GetInstance());
            FootballAudioControl.GetInstance().PlaySound(AudioType.Whistle_Shoot);
            if (SoccerPitchData.pitchPreviousState == pitch_state.GamePenalties)
            {
                // The shot target is chosen by the kicker's precision, and the next line reads it
                // back from SoccerTeam.ShootTarget. The call must therefore come first.
                serveTeam.GetShootTargetDependCapacity(server.m_dMyPlayerBaseData.m_pPlayerCapacity.ShootPrecise);
                CommonPlayerStates.PlayerPlay.Shoot(server, serveTeam.GetShootSpeed(SoccerBall.Pos(), SoccerTeam.ShootTarget, server));
            }
            else
            {
                CommonPlayerStates.PlayerPlay.Pass(server, receiver);
            }
        }

        /// <summary>One step of open play.</summary>
        private void Play(SoccerPitchEntity entity, SoccerPitch pitch)
        {
            SoccerPitchData data = Data(pitch);
            // Input, teams and ball move before any check. A goal or an out ball is judged on
            // positions from this same step.
            data.m_pControlledPlayer.Update();
            pitch.GetBlueTeam().MyUpdate();
            pitch.GetRedTeam().MyUpdate();
            pitch.Ball().MyUpdate();
            TakeFreeBall(pitch);
            // Possession counts updateTime seconds per step, and only when one side has a carrier.
            // A free ball counts for neither side.
            if (pitch.GetBlueTeam().InControl())
                data.m_pScoreController.BluePossessionTime += SoccerPitchData.updateTime;
            else if (pitch.GetRedTeam().InControl())
                data.m_pScoreController.RedPossessionTime += SoccerPitchData.updateTime;

            Vector3 ballPos = pitch.Ball().GetPosition();
            // The goal is checked before the out-of-play test, so a ball in the net past the goal
            // line counts as a goal, not a goal kick.
            if (data.m_pLeftGoal.Scored(ballPos) || data.m_pRightGoal.Scored(ballPos))
            {
                GoalScored(entity, pitch, data.m_pLeftGoal.Scored(ballPos) ? data.m_pLeftGoal : data.m_pRightGoal);
                return;
            }
            // The ball is out only when it is a margin past a line, ballOutXDis beyond the
            // touchline in x or ballOutZDis beyond the goal line in z. BallOut uses the same test
            // to tell a throw-in from the goal line.
            if (Mathf.Abs(ballPos.x) > GameRegion.pitchRightTop.x + GameRegion.ballOutXDis
                || Mathf.Abs(ballPos.z) > GameRegion.pitchRightTop.z + GameRegion.ballOutZDis)
            {
                BallOut(entity, pitch, ballPos);
                return;
            }
            GameFoulPara foul = data.m_dFoulParameter;
            if (foul.hasOffside)
            {
                // The side recorded in soccerServeTeam gets the restart at soccerServePos, and the
                // other side has its offside count raised.
                SoccerTeam team = SoccerPitchData.soccerServeTeam == team_color.blue ? pitch.GetBlueTeam() : pitch.GetRedTeam();
                if (team.Color() == team_color.blue) data.m_pScoreController.RedOffsides++; else data.m_pScoreController.BlueOffsides++;
                SetRestart(entity, pitch, pitch_state.GameOffside, team, SoccerPitchData.soccerServePos, ClosestOutfield(team, SoccerPitchData.soccerServePos), 0f);
                return;
            }
            if (foul.hasFouled)
            {
                Fouled(entity, pitch, foul);
                return;
            }
            // The clock only runs on a step in which play did not stop.
            Clock(entity, pitch);
        }

        /// <summary>
        /// A ball that its carrier no longer has at his feet is taken by the first player within
        /// reach of it: the team's own carrier first, then the player nearest it. A player who has
        /// just kicked it cannot take it straight back, nor one who has just been robbed of it.
        /// </summary>
        private static void TakeFreeBall(SoccerPitch pitch)
        {
            SoccerBall ball = pitch.Ball();
            // The carrier is blue's controlling player if there is one, otherwise red's.
            MyPlayerBase carrier = pitch.GetBlueTeam().GetControllingPlayer() ?? pitch.GetRedTeam().GetControllingPlayer();
            // While the carrier's own CanStealball holds, the ball stays his and no one else is
            // tested.
            if (carrier != null && carrier.m_dMyPlayerBaseData.m_pPlayer.CanStealball())
                return;
            MyPlayerBase best = null;
            float bestDistance = float.PositiveInfinity;
            foreach (SoccerTeam team in new SoccerTeam[] { pitch.GetBlueTeam(), pitch.GetRedTeam() })
                foreach (MyPlayerBase player in team.GetMembers())
                {
                    Player body = player.m_dMyPlayerBaseData.m_pPlayer;
                    // Players are skipped if CanStealball fails for them, if they kicked within
                    // KickRecoverTime of the current LogicTime, or if they are in the
                    // CommonBeStealed sub-state.
                    if (!body.CanStealball() || SoccerPitchData.LogicTime - body.lastKickTime < Player.KickRecoverTime
                        || player.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState() == CommonBeStealed.GetInstance())
                        continue;
                    Vector3 toBall = ball.GetPositionYzero() - body.Pos();
                    // The strict comparison keeps the earlier player on a tie. Blue players are
                    // tested before red, so blue wins an exact tie.
                    if (toBall.sqrMagnitude < bestDistance)
                    {
                        bestDistance = toBall.sqrMagnitude;
                        best = player;
                    }
                }
            // Nothing changes if no one qualifies, or if the nearest player is already the
            // carrier. This stops SetControlTeam from reshaping the teams on every step.
            if (best != null && best != carrier)
                pitch.SetControlTeam(best.Team().Color(), best);
        }

        /// <summary>
        /// Goalkeepers are skipped. The result is null if the side has no outfield members, and an
        /// exact tie goes to the earlier member.
        /// </summary>
        private static MyPlayerBase ClosestOutfield(SoccerTeam team, Vector3 spot)
        {
            MyPlayerBase closest = null;
            float distance = float.PositiveInfinity;
            foreach (MyPlayerBase player in team.GetMembers())
                if (player.Role() != PlayerRole.goal_keeper && (player.Pos() - spot).sqrMagnitude < distance)
                {
                    distance = (player.Pos() - spot).sqrMagnitude;
                    closest = player;
                }
            return closest;
        }

        private static SoccerTeam Defending(SoccerPitch pitch, Goal goal)
        {
            // This returns the side whose HomeGoal is this goal, and red whenever it is not
            // blue's.
            return pitch.GetBlueTeam().HomeGoal() == goal ? pitch.GetBlueTeam() : pitch.GetRedTeam();
        }

        /// <summary>The scorer's side gets the goal; the side that conceded kicks off.</summary>
        private void GoalScored(SoccerPitchEntity entity, SoccerPitch pitch, Goal goal)
        {
            SoccerPitchData data = Data(pitch);
            // The side defending the goal concedes, so the other side is given the goal. The side
            // that conceded then kicks off after GoalWait.
            SoccerTeam conceded = Defending(pitch, goal);
            if (conceded.Color() == team_color.blue)
                data.m_pScoreController.RedTeamGetScore();
            else
                data.m_pScoreController.BlueTeamGetScore();
            Debug.Log("Goal for " + (conceded.Color() == team_color.blue ? data.m_pScoreController.RedTeamName : data.m_pScoreController.BlueTeamName)
                + " at minute " + Minute(data.gameTimeControl) + ": " + data.m_pScoreController.BlueTeamScores + "-" + data.m_pScoreController.RedTeamSocers);
            FootballAudioControl.GetInstance().PlaySound(AudioType.Acclaim_GetGoal);
            if (MonoInstance<UI_PlayingUI>.instance != null)
                MonoInstance<UI_PlayingUI>.instance.UpdateScore();
            entity.m_dSoccerPitchEntityData.hasGetGoal = true;
            KickOff(entity, pitch, conceded, GoalWait);
        }

        /// <summary>The minute the clock shows, on a 90-minute scale.</summary>
        public static int Minute(GameTimeController clock)
        {
            // Before half time ends, the whole run time counts. After it, HalfAddTime is taken
            // off, so the first half's added time does not push the minute forward.
            float played = clock.currentRunSumTime - (clock.currentGameTimeStage == CurrentGameTimeStage.half_time ? 0f : clock.HalfAddTime);
            // For example, with normalRunTime 600 and 299 seconds played, the result is 1 +
            // (int)44.85 = 45. The value never goes above 120.
            return Mathf.Min(120, 1 + (int)(played / clock.normalRunTime * 90f));
        }

        /// <summary>
        /// Over a touchline it is a throw-in, over a goal line a corner if the defenders touched it
        /// last, else a goal kick; the other side from the last toucher restarts.
        /// </summary>
        private static void BallOut(SoccerPitchEntity entity, SoccerPitch pitch, Vector3 ballPos)
        {
            SoccerPitchData data = Data(pitch);
            // The last toucher comes from lastTouchTheSoccerTeam, which SetControlTeam sets. The
            // restart goes to the other side.
            SoccerTeam lastTouch = SoccerPitchData.lastTouchTheSoccerTeam == team_color.blue ? pitch.GetBlueTeam() : pitch.GetRedTeam();
            SoccerTeam other = lastTouch.GetOpponents();
            if (Mathf.Abs(ballPos.x) > GameRegion.pitchRightTop.x + GameRegion.ballOutXDis)
            {
                // A throw-in is taken on the touchline on the ball's side, at the ball's z. For
                // example, a ball out at x below the left line with z = 10 restarts at
                // (-pitchRightTop.x, 0, 10).
                Vector3 spot = new Vector3(Mathf.Sign(ballPos.x) * GameRegion.pitchRightTop.x, 0f, ballPos.z);
                SetRestart(entity, pitch, pitch_state.GameEdgeReserve, other, spot, ClosestOutfield(other, spot), 0f);
                return;
            }
            // The sign of z picks the goal line the ball crossed. Its goal and defending side are
            // found from that.
            Goal goal = ballPos.z < 0f ? data.m_pLeftGoal : data.m_pRightGoal;
            SoccerTeam defending = Defending(pitch, goal);
            if (lastTouch == defending)
            {
                SoccerTeam attacking = defending.GetOpponents();
                // A corner is taken at the touchline on the ball's side, level with the goal's
                // centre in z.
                Vector3 spot = new Vector3(Mathf.Sign(ballPos.x) * GameRegion.pitchRightTop.x, 0f, goal.Center().z);
                if (attacking.Color() == team_color.blue) data.m_pScoreController.BlueCorners++; else data.m_pScoreController.RedCorners++;
                SetRestart(entity, pitch, pitch_state.GameCornerReserve, attacking, spot, ClosestOutfield(attacking, spot), 0f);
            }
            else
            {
                // A goal kick is taken from the goal centre, moved along the goal's facing by the
                // gap between the goal line and the edge of the serve area. x is set to that
                // area's edge on the ball's side. The kicker is the first member, the same member
                // PenaltyScored treats as the keeper.
                Vector3 spot = goal.Center() + goal.Facing() * (GameRegion.pitchRightTop.z - GameRegion.goalServeBallPosRightTop.z);
                spot.x = Mathf.Sign(ballPos.x) * Mathf.Abs(GameRegion.goalServeBallPosRightTop.x);
                SetRestart(entity, pitch, pitch_state.GameGoalReserve, defending, spot, defending.GetMembers()[0], 0f);
            }
        }

        /// <summary>
        /// A foul gives the fouled side a free kick where it happened. A red card sends the player
        /// off, and so does a second yellow; a side left with too few players loses the match.
        /// </summary>
        private void Fouled(SoccerPitchEntity entity, SoccerPitch pitch, GameFoulPara foul)
        {
            SoccerPitchData data = Data(pitch);
            MyPlayerBase offender = foul.foulPlayer;
            SoccerTeam team = offender.Team();
            bool blue = team.Color() == team_color.blue;
            // Every foul counts against the offending side. Only a yellow card adds to the
            // player's own foul count and to his side's bookings.
            if (blue) data.m_pScoreController.BlueFouls++; else data.m_pScoreController.RedFouls++;
            if (foul.fouledType == FouledType.YellowCard)
            {
                offender.m_dMyPlayerBaseData.m_dPlayerDataStatistics.fouls++;
                if (blue) data.m_pScoreController.BlueBookings++; else data.m_pScoreController.RedBookings++;
            }
            // A red card sends the player off at once. So does a second yellow, when his count
            // goes from 1 to 2.
            if (foul.fouledType == FouledType.RedCard || offender.m_dMyPlayerBaseData.m_dPlayerDataStatistics.fouls >= 2)
            {
                team.FoulDeletePlayer(offender);
                // The match is abandoned only when the player sent off is not the keeper and the
                // side is down to TeamMatesNumber minus MAX_PUNISHMENT_NUMBER members or fewer.
                if (offender.Role() != PlayerRole.goal_keeper && team.GetMembers().Count <= GlobalDefine.TeamMatesNumber - SoccerTeam.MAX_PUNISHMENT_NUMBER)
                {
                    // The side has had too many players sent off: the match is abandoned, and the
                    // prompt that scores it is shown.
                    StopMatch(pitch);
                    UI_GameWindow.gameWindowType = GameWindowType.FouledGameOver;
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIPlaying, UI_Manage_Message.UMM_NULL);
                    UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameWindow);
                    return;
                }
                // If the player sent off was the human's, control moves to the last blue member.
                if (blue && data.m_pControlledPlayer.m_dMyControlePlayerData.controlPlayer == null)
                    data.m_pControlledPlayer.SetControlPlayer(team.GetMembers()[team.GetMembers().Count - 1].m_dMyPlayerBaseData.m_pPlayer, MyControlPlayerStates.RunWithoutBall.GetInstance());
            }
            SoccerTeam fouled = team.GetOpponents();
            // The foul is a penalty when the fouled player stood in the offender's big area, taken
            // 11 units out from the offender's goal centre by the nearest outfield player.
            // Anywhere else, the fouled player takes a free kick where he stood.
            pitch_state kind = offender.BallInBigExclusionArea(foul.beFouledPlayerPosition) ? pitch_state.GamePenalties : pitch_state.GameDirectFreeKick;
            Vector3 spot = kind == pitch_state.GamePenalties ? team.HomeGoal().Center() + team.HomeGoal().Facing() * 11f : foul.beFouledPlayerPosition;
            SetRestart(entity, pitch, kind, fouled, spot, kind == pitch_state.GamePenalties ? ClosestOutfield(fouled, spot) : foul.beFouledPlayer, 0f);
        }

        /// <summary>
        /// The clock runs in open play. Each period gets its added time; half time swaps the ends;
        /// a drawn cup knockout goes to extra time.
        /// </summary>
        private void Clock(SoccerPitchEntity entity, SoccerPitch pitch)
        {
            SoccerPitchData data = Data(pitch);
            GameTimeController clock = data.gameTimeControl;
            // The clock advances by one logic step, and only the end of a period changes anything
            // here.
            clock.Update(SoccerPitchData.updateTime);
            if (!clock.IsTimeOver())
                return;
            SoccerTeam blue = pitch.GetBlueTeam();
            // firstServer is the side that kicked off the match. Its opponents kick off the second
            // half and the second period of extra time.
            SoccerTeam firstServer = firstKickOff == team_color.blue ? blue : blue.GetOpponents();
            switch (clock.currentGameTimeStage)
            {
                case CurrentGameTimeStage.half_time:
                    // The end of regular time leads into added time, and only the end of added
                    // time finishes the half.
                    clock.SetCurrentState(CurrentGameTimeStage.half_time_add_time);
                    break;
                case CurrentGameTimeStage.half_time_add_time:
                    // The rest stages are entered and left within the same call, so play goes
                    // straight on after the ends are swapped.
                    clock.SetCurrentState(CurrentGameTimeStage.half_time_rest);
                    SwapEnds(pitch);
                    clock.SetCurrentState(CurrentGameTimeStage.second_half);
                    FootballAudioControl.GetInstance().PlaySound(AudioType.Whistle_Long);
                    KickOff(entity, pitch, firstServer.GetOpponents(), 0f);
                    break;
                case CurrentGameTimeStage.second_half:
                    clock.SetCurrentState(CurrentGameTimeStage.second_half_add_time);
                    break;
                case CurrentGameTimeStage.second_half_add_time:
                    // A level score in a cup knockout goes to extra time. Anything else is full
                    // time.
                    if (IsCupKnockout() && data.m_pScoreController.GetScoreEquals())
                    {
                        clock.SetCurrentState(CurrentGameTimeStage.add_time_begin_rest);
                        SwapEnds(pitch);
                        clock.SetCurrentState(CurrentGameTimeStage.add_time_half_Time);
                        KickOff(entity, pitch, firstServer, 0f);
                    }
                    else
                    {
                        FullTime(entity, pitch);
                    }
                    break;
                case CurrentGameTimeStage.add_time_half_Time:
                    clock.SetCurrentState(CurrentGameTimeStage.add_time_half_rest);
                    SwapEnds(pitch);
                    clock.SetCurrentState(CurrentGameTimeStage.add_time_Second_Time);
                    KickOff(entity, pitch, firstServer.GetOpponents(), 0f);
                    break;
                case CurrentGameTimeStage.add_time_Second_Time:
                    // After extra time, FullTime settles a score that is still level with a
                    // shoot-out.
                    FullTime(entity, pitch);
                    break;
            }
        }

        private static bool IsCupKnockout()
        {
            // Only the country mode has knockouts. Any progress other than Progress_32 and
            // Progress_GameOver counts as a knockout round.
            if (GameData.ReadCurrentSelectWhichGameMode() != GameMode.GM_Country)
                return false;
            WorldCupProgress progress = GameData.ReadWorldCupCountryCurrentProgress();
            return progress != WorldCupProgress.Progress_32 && progress != WorldCupProgress.Progress_GameOver;
        }

        /// <summary>The teams change ends, and their shapes with them.</summary>
        private static void SwapEnds(SoccerPitch pitch)
        {
            foreach (SoccerTeam team in new SoccerTeam[] { pitch.GetBlueTeam(), pitch.GetRedTeam() })
            {
                // Each side takes the other region, and its kick-off lines are rebuilt for the new
                // end.
                team.ChangeGameRegion(team.m_dSoccerTeamData.m_pTeamRegion == team_region.left ? team_region.right : team_region.left);
                SoccerTeamStates.GameStart.SetKickOffLines(team);
            }
        }

        /// <summary>
        /// The match is over: a drawn cup knockout is settled by penalties, the result is scored
        /// for the current mode (as UI_GameWindow scores a match that is given up), and the
        /// game-over screen is shown.
        /// </summary>
        private void FullTime(SoccerPitchEntity entity, SoccerPitch pitch)
        {
            SoccerPitchData data = Data(pitch);
            GoalScoresController score = data.m_pScoreController;
            // The shoot-out is played out in full inside this call, before the result is scored
            // below.
            if (IsCupKnockout() && score.GetScoreEquals())
                PenaltyShootout(pitch);
            // The clock is set to its final stage before StopMatch, which turns the clock off and
            // sets GameOver.
            data.gameTimeControl.SetCurrentState(CurrentGameTimeStage.second_half_over);
            StopMatch(pitch);
            FootballAudioControl.GetInstance().PlaySound(AudioType.Whistle_Long);
            Debug.Log("Full time: " + score.BlueTeamName + " " + score.BlueTeamScores + "-" + score.RedTeamSocers + " " + score.RedTeamName
                + (score.BluePenaltyGoalSum > 0 ? " (penalties " + score.BluePenaltyGoalRight + "-" + score.RedPenaltyGoalRight + ")" : ""));

            // The count of matches played goes up by one in every mode, before each mode's own
            // scoring.
            GameData.SaveSumPlayGameTimes(GameData.ReadSumPlayGameTimes() + 1);
            UI_GameOver_Show show = UI_GameOver_Show.GameCoins;
            switch (GameData.ReadCurrentSelectWhichGameMode())
            {
                case GameMode.GM_Club:
                    GameData.SaveClubModePlayedSumNumber(GameData.ReadClubModePlayedSumNumber() + 1);
                    UI_GameOver.CalClubScores(true);
                    // Once 31 or more club matches have been played, the rankings are read. Blue
                    // at ranking 0 gets the golden screen, and any other ranking gets the ranking
                    // screen.
                    if (GameData.ReadClubModePlayedSumNumber() >= 31)
                    {
                        GameData.ReadClubModeTeamCurrentRanking();
                        show = GameData.club_mode_team_current_ranking[score.BlueTeamID] == 0 ? UI_GameOver_Show.ClubGolden : UI_GameOver_Show.ClubRanking;
                    }
                    break;
                case GameMode.GM_Country:
                    // Progress is read before CalWorldCupScores updates it, so an elimination can
                    // show the stage the side reached.
                    WorldCupProgress oldProgress = GameData.ReadWorldCupCountryCurrentProgress();
                    UI_GameOver.CalWorldCupScores(true);
                    switch (GameData.ReadWorldCupCountryCurrentProgress())
                    {
                        case WorldCupProgress.Progress_GameOver:
                            UI_GameOver_ShowCoins.LastCupProgress = oldProgress;
                            show = UI_GameOver_Show.GameWorldCupRanking;
                            break;
                        case WorldCupProgress.Progress_1:
                            show = UI_GameOver_Show.GameWorldCupGolden;
                            break;
                    }
                    break;
            }
            // The coins screen is shown unless a mode chose another one above.
            UI_GameOver_ShowCoins.currentShowWindow = show;
            UI_GameOver.CalGameCoins(true, ref UI_GameOver_ShowCoins.earnedCoins, ref UI_GameOver_ShowCoins.earnedPoints,
                ref UI_GameOver_ShowCoins.LastEarnedCoins, ref UI_GameOver_ShowCoins.LastEarnedPoints);
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_UIPlaying, UI_Manage_Message.UMM_NULL);
            UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameOver);
        }

        /// <summary>Play stops for good: no clock, no input, the ball and the players at rest.</summary>
        private static void StopMatch(SoccerPitch pitch)
        {
            SoccerPitchData data = Data(pitch);
            // The state moves to GameOver, where Execute does nothing. Every player is set to
            // Idle, so no one keeps running after the whistle.
            data.gameTimeControl.SetGameTimeEnable(false);
            SoccerPitchData.pitchPreviousState = SoccerPitchData.pitchCurrentState;
            SoccerPitchData.pitchCurrentState = pitch_state.GameOver;
            data.inputEntity.ChangeStatesFSM(InputEntityStates.EmptyState.GetInstance());
            pitch.Ball().StopBall();
            foreach (SoccerTeam team in new SoccerTeam[] { pitch.GetBlueTeam(), pitch.GetRedTeam() })
                foreach (MyPlayerBase player in team.GetMembers())
                    player.m_dMyPlayerBaseData.m_pPlayer.SetCurrentRunMode(run_mode.Idle, Vector3.zero);
        }

        /// <summary>
        /// Five kicks a side, then sudden death. Each kicker scores by his shooting against the
        /// keeper's goalkeeping; the human waits it out.
        /// </summary>
        private static void PenaltyShootout(SoccerPitch pitch)
        {
            SoccerPitchData data = Data(pitch);
            SoccerPitchData.pitchCurrentState = pitch_state.GamePenaltyShootout;
            // The human's control waits for the whole shoot-out.
            data.m_pControlledPlayer.GetFSM().ChangeState(MyControlPlayerStates.GamePenaltiesWaiting.GetInstance());
            GoalScoresController score = data.m_pScoreController;
            SoccerTeam blue = pitch.GetBlueTeam(), red = pitch.GetRedTeam();
            // The loop runs at least five rounds and then goes on while the two sides are level.
            // Both sides kick in every round, even when one side can no longer catch up. For
            // example, 4-4 after five rounds leads to a sixth round.
            for (int round = 0; round < 5 || score.BluePenaltyGoalRight == score.RedPenaltyGoalRight; round++)
            {
                score.BluePenaltyGoalSum++;
                if (PenaltyScored(blue, red, round))
                    score.BluePenaltyGoalRight++;
                score.RedPenaltyGoalSum++;
                if (PenaltyScored(red, blue, round))
                    score.RedPenaltyGoalRight++;
            }
        }

        /// <summary>
        /// The kicker index is Count - 1 - round % (Count - 1). With 11 members, round 0 gives
        /// index 10, round 9 gives index 1 and round 10 gives index 10 again, so index 0 never
        /// kicks.
        /// </summary>
        private static bool PenaltyScored(SoccerTeam shooters, SoccerTeam keepers, int round)
        {
            // The outfield players kick in turn, from the front of the list.
            MyPlayerBase kicker = shooters.GetMembers()[shooters.GetMembers().Count - 1 - round % (shooters.GetMembers().Count - 1)];
            // With ShootPrecise 0.8 and a keeper's GK of 0.5, the chance is 0.55 + 0.28 - 0.15 =
            // 0.68.
            float chance = 0.55f + 0.35f * kicker.m_dMyPlayerBaseData.m_pPlayerCapacity.ShootPrecise
                - 0.3f * keepers.GetMembers()[0].m_dMyPlayerBaseData.m_pPlayerProperty.GK;
            // A draw between 0 and 1, seeded from the current clock ticks, scores when it falls
            // below the chance.
            return MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0f, 1f) < chance;
        }
    }
}
