using UnityEngine;

namespace CommonPlayerStates
{
    /// <summary>
    /// What a footballer does in open play when no defending sub-state holds him, through the
    /// decision and geometry helpers: take his place in the team's shape, chase a loose
    /// ball, meet a pass, and with the ball pass, dribble or shoot as GetPlayerDribbleState says.
    /// </summary>
    public static class PlayerPlay
    {
        /// <summary>How long a decision with the ball holds before it is taken again.</summary>
        private const float DecisionTime = 0.6f;
        /// <summary>How far ahead of the dribbler a touch sends the ball, in seconds of running.</summary>
        private const float TouchLead = 0.35f;
        /// <summary>How far (squared) from the keeper's hands a ball can be caught or pushed.</summary>
        private const float KeeperReachSqr = 2f;

        public static bool IsHumanControlled(MyPlayerBase player)
        {
            MyControlPlayer human = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pControlledPlayer;
            return human != null && human.m_dMyControlePlayerData.controlPlayer == player.m_dMyPlayerBaseData.m_pPlayer;
        }

        /// <summary>An outfield player's step.</summary>
        public static void Field(MyPlayerBase player)
        {
            SoccerTeam team = player.Team();
            if (SoccerPitchData.pitchCurrentState != pitch_state.GamePlaying)
            {
                MoveTo(player, RestartPosition(player));
                return;
            }
            if (team.GetControllingPlayer() == player)
            {
                Attack(player);
            }
            else if (team.GetReceiver() == player)
            {
                Receive(player);
            }
            else if (!team.InControl() && !team.GetOpponents().InControl() && team.GetPlayerCloestToBall() == player)
            {
                player.m_dMyPlayerBaseData.m_pPlayer.SetCurrentRunMode(run_mode.PursuitBall, Vector3.zero);
            }
            else
            {
                MoveTo(player, StandPosition(player));
            }
        }

        /// <summary>Where the player stands in his team's shape: attacking when his team has the ball.</summary>
        public static Vector3 StandPosition(MyPlayerBase player)
        {
            bool left = player.Team().m_dSoccerTeamData.m_pTeamRegion == team_region.left;
            if (player.Team().InControl())
            {
                if (left) player.SetAttackLeftStandPos(); else player.SetAttackRightStandPos();
            }
            else
            {
                if (left) player.SetDefendLeftStandPos(); else player.SetDefendRightStandPos();
            }
            return Clamp(player.m_dMyPlayerBaseData.m_pStandPositionParameter.runDestination);
        }

        /// <summary>
        /// Where the player goes while the ball is dead: the server behind the ball, the others to
        /// their kick-off places for a kick-off and to their places in the shape otherwise.
        /// </summary>
        public static Vector3 RestartPosition(MyPlayerBase player)
        {
            if (player.GetIsServer())
            {
                Vector3 toGoal = player.Team().OpponentsGoal().Center() - SoccerPitchData.soccerServePos;
                toGoal.y = 0f;
                return SoccerPitchData.soccerServePos - toGoal.normalized * 0.5f;
            }
            if (SoccerPitchData.pitchCurrentState == pitch_state.GameMiddleReserve)
            {
                return player.Role() == PlayerRole.goal_keeper ? player.Team().HomeGoal().Center() + player.Team().HomeGoal().Facing() : player.GetMiddleServeStandPosition();
            }
            if (player.Role() == PlayerRole.goal_keeper)
            {
                return player.Team().HomeGoal().Center() + player.Team().HomeGoal().Facing();
            }
            return StandPosition(player);
        }

        public static Vector3 Clamp(Vector3 position)
        {
            position.x = Mathf.Clamp(position.x, GameRegion.pitchLeftBottom.x + 1f, GameRegion.pitchRightTop.x - 1f);
            position.z = Mathf.Clamp(position.z, GameRegion.pitchLeftBottom.z + 0.5f, GameRegion.pitchRightTop.z - 0.5f);
            position.y = 0f;
            return position;
        }

        /// <summary>Runs to a spot, slowing on arrival, and waits there facing the ball.</summary>
        public static void MoveTo(MyPlayerBase player, Vector3 destination)
        {
            Player body = player.m_dMyPlayerBaseData.m_pPlayer;
            Vector3 toDestination = destination - body.Pos();
            toDestination.y = 0f;
            if (toDestination.sqrMagnitude > ParamLoader.arriveDisRadius * ParamLoader.arriveDisRadius)
                body.SetCurrentRunMode(run_mode.Arrive, destination);
            else
                body.SetCurrentRunMode(run_mode.IdleTowardsBall, Vector3.zero);
        }

        /// <summary>The controlling player: meets the ball if it is not at his feet, else plays it.</summary>
        public static void Attack(MyPlayerBase player)
        {
            Player body = player.m_dMyPlayerBaseData.m_pPlayer;
            if (!body.CanPassBall())
            {
                Receive(player);
                return;
            }
            MyPlayerBaseData data = player.m_dMyPlayerBaseData;
            // The way to goal is planned again from time to time (a side that plays by itself also
            // plans it at each change of carrier); without one the carrier only passes.
            SoccerTeamData teamData = player.Team().m_dSoccerTeamData;
            if (teamData.m_pFigureFindWayUpdateTime.IsTimeEnd())
            {
                player.Team().FindBestWayToAttack(player.Pos());
                teamData.m_pFigureFindWayUpdateTime.ReEnableRegulator();
            }
            if (data.timeRegulatorCommonStates.IsTimeEnd())
            {
                data.m_dPlayerDribblePara.CurrentDribbleState = player.GetPlayerDribbleState();
                data.timeRegulatorCommonStates.ResetPeriodTime(DecisionTime);
            }
            switch (data.m_dPlayerDribblePara.CurrentDribbleState)
            {
                case DribbleStates.Shoot:
                    if (body.IsReadyToKick() || body.CanPassBall())
                    {
                        Shoot(player, player.Team().GetShootSpeed(SoccerBall.Pos(), SoccerTeam.ShootTarget, player));
                        return;
                    }
                    break;
                case DribbleStates.Pass:
                    if (data.m_dPlayerDribblePara.Receiver != null)
                    {
                        Pass(player, data.m_dPlayerDribblePara.Receiver);
                        return;
                    }
                    break;
            }
            Dribble(player, data.m_dPlayerDribblePara.CurrentDribbleState == DribbleStates.DribbleQuick, DribbleDirection(player));
        }

        /// <summary>Towards the next node of the team's planned way to goal, else straight at the goal.</summary>
        public static Vector3 DribbleDirection(MyPlayerBase player)
        {
            SoccerTeamData teamData = player.Team().m_dSoccerTeamData;
            Vector3 target = player.Team().OpponentsGoal().Center();
            Vector3 node = Vector3.zero;
            if (teamData.m_pFigureFindWayPathFollowing.GetCurrentNode(ref node))
            {
                Vector3 toNode = node - player.Pos();
                toNode.y = 0f;
                if (toNode.sqrMagnitude < 4f)
                    teamData.m_pFigureFindWayPathFollowing.SetNextNode();
                else
                    target = node;
            }
            Vector3 direction = target - player.Pos();
            direction.y = 0f;
            return direction.normalized;
        }

        /// <summary>Runs at the ball and, when it is in front of the feet, pushes it on along the direction.</summary>
        public static void Dribble(MyPlayerBase player, bool quick, Vector3 direction)
        {
            Player body = player.m_dMyPlayerBaseData.m_pPlayer;
            body.m_dPlayerData.steering.m_dMySteeringBehaviorsData.runModePara_Dribble.runQuick = quick;
            body.SetCurrentRunMode(run_mode.Dribble, Vector3.zero);
            if (body.IsReadyToKick())
            {
                float speed = Mathf.Max(body.GetCurrentSpeed(), player.m_dMyPlayerBaseData.m_pPlayerCapacity.SlowSpeedDribble);
                body.HitBall(direction * (speed * (1f + TouchLead)));
            }
        }

        /// <summary>Passes to a teammate, who is told to receive; a pass to an offside teammate is flagged.</summary>
        public static void Pass(MyPlayerBase passer, MyPlayerBase receiver)
        {
            Vector3 speed = SoccerTeam.GetSpeedPassToReceiver(passer, receiver);
            passer.m_dMyPlayerBaseData.m_pPlayer.HitBall(speed);
            SoccerTeam team = passer.Team();
            if (team.HasOffSide(passer, receiver, speed))
                team.Pitch().HasOffsideSaveState(receiver.m_dMyPlayerBaseData.m_pPlayer);
            team.HasPass(passer, receiver);
            if (team.Color() == team_color.blue)
                team.Pitch().m_dSoccerPitchData.m_pControlledPlayer.SetControlPlayer(receiver.m_dMyPlayerBaseData.m_pPlayer, MyControlPlayerStates.RunToReceiveBall.GetInstance());
        }

        /// <summary>Shoots; the ball is loose until someone takes it, not the shooter at once.</summary>
        public static void Shoot(MyPlayerBase shooter, Vector3 velocity)
        {
            SoccerTeam team = shooter.Team();
            shooter.m_dMyPlayerBaseData.m_pPlayer.HitBall(velocity);
            team.ShootBall(velocity, 0f, shooter.ID());
            team.LostControl();
            shooter.m_dMyPlayerBaseData.m_pPlayer.animationCtrl.PlayAnimation(animation_type.Shoot_Running);
        }

        /// <summary>Runs to where the ball can be met, or after it when it is slow and coming.</summary>
        public static void Receive(MyPlayerBase player)
        {
            Player body = player.m_dMyPlayerBaseData.m_pPlayer;
            SoccerBall ball = SoccerPitch.GetInstance().Ball();
            if (player.ShouldChaseBall(ball, body.Pos()))
            {
                body.SetCurrentRunMode(run_mode.PursuitBall, Vector3.zero);
                return;
            }
            Vector3 destination = body.Pos();
            float time = 0f;
            player.GetReceiveBallPosition(ball, body.Pos(), ref destination, ref time);
            body.SetCurrentRunMode(run_mode.ArriveTowardsBall, Clamp(destination));
        }

        /// <summary>
        /// The keeper's step: with the ball he throws it to a teammate after a moment; else he keeps
        /// between the ball and the goal centre, goes for a ball coming at goal, and comes out for a
        /// loose ball in his small box.
        /// </summary>
        public static void Keeper(GoalKeeper keeper)
        {
            SoccerTeam team = keeper.Team();
            Player body = keeper.m_dMyPlayerBaseData.m_pPlayer;
            if (SoccerPitchData.pitchCurrentState != pitch_state.GamePlaying)
            {
                MoveTo(keeper, RestartPosition(keeper));
                return;
            }
            MyPlayerBaseData data = keeper.m_dMyPlayerBaseData;
            if (team.GetControllingPlayer() == keeper)
            {
                if (!body.CanPassBall())
                {
                    Receive(keeper);
                    return;
                }
                body.SetCurrentRunMode(run_mode.IdleTowardsBall, Vector3.zero);
                if (data.timeRegulatorCommonStates.IsTimeEnd())
                {
                    MyPlayerBase receiver = team.GetReceiverWhenGKThrowBallServe(keeper) ?? team.GetPassPlayer(keeper);
                    team.SetGoalKeeperUnControlBall();
                    Pass(keeper, receiver);
                }
                return;
            }

            SoccerBall ball = team.Pitch().Ball();
            Vector3 ballPos = ball.GetPosition();
            Vector3 goalCenter = team.HomeGoal().Center();
            Vector3 destination = Vector3.zero;
            bool goingToGoal = Vector3.Dot(ball.GetVelocity(), team.HomeGoal().Facing()) < -1f;
            if (goingToGoal && keeper.GetGKClosestPositionToBall(ballPos, ball.GetVelocity(), 0f, GameRegion.goalYEdge, ref destination))
            {
                body.SetCurrentRunMode(run_mode.ArriveTowardsBall, Clamp(destination));
            }
            else if (!team.GetOpponents().InControl() && keeper.BallInSmallExclusionArea(ballPos) && team.GetControllingPlayer() == null)
            {
                body.SetCurrentRunMode(run_mode.PursuitBall, Vector3.zero);
            }
            else
            {
                Vector3 toBall = ballPos - goalCenter;
                toBall.y = 0f;
                MoveTo(keeper, goalCenter + toBall.normalized * Mathf.Min(toBall.magnitude, 2.5f));
            }

            // A ball his team does not hold, within reach under the bar, is caught unless the keeper
            // pushes it out.
            Vector3 toHands = ballPos - body.Pos();
            toHands.y = Mathf.Max(0f, toHands.y - 1f);
            if (team.GetControllingPlayer() == null && ballPos.y < GameRegion.goalYEdge && toHands.sqrMagnitude < KeeperReachSqr && PlayerCapacitySteeringClass.GetGoalKeeperCanGetBall(data.m_pPlayerProperty.GK, ball.GetVelocity(), toHands.sqrMagnitude))
            {
                if (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0f, 1f) < data.m_pPlayerCapacity.GKPushBallProbability)
                {
                    Vector3 push = team.HomeGoal().Facing() * 6f;
                    push.x = ballPos.x >= goalCenter.x ? 6f : -6f;
                    body.HitBall(push);
                }
                else
                {
                    ball.StopBall();
                    ball.SetPosition(new Vector3(body.Pos().x, 0.2f, body.Pos().z) + body.Heading() * 0.4f);
                    team.Pitch().SetControlTeam(team.Color(), keeper);
                    team.SetGoalKeeperControlBall();
                    data.timeRegulatorCommonStates.ResetPeriodTime(1.5f);
                }
            }
        }
    }
}
