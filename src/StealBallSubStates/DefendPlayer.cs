using UnityEngine;

namespace StealBallSubStates
{
    /// <summary>
    /// The chaser stands between the carrier and his own goal, facing the ball. Each time the wait
    /// for his area ends he may go in: a slide when the ball is at sliding range, else a tackle,
    /// by the steal probability of the area.
    /// </summary>
    public class DefendPlayer : State<MyPlayerBase>
    {
        /// <summary>How far in front of the carrier the chaser stands.</summary>
        private const float StandDistance = 1.5f;

        private static DefendPlayer instance;

        public static DefendPlayer GetInstance()
        {
            if (instance == null)
                instance = new DefendPlayer();
            return instance;
        }

        public override void Enter(MyPlayerBase player)
        {
            float waitBallTime = 0f, updateTime = 0f, stealProbability = 0f;
            Area(player, ref waitBallTime, ref updateTime, ref stealProbability);
            player.m_dMyPlayerBaseData.updateTimeCommonState.ResetPeriodTime(waitBallTime);
        }

        private static void Area(MyPlayerBase player, ref float waitBallTime, ref float updateTime, ref float stealProbability)
        {
            player.GetDefendPlayerParameter(player.GetDefendedPlayerStandArea(SoccerBall.Pos()), ref waitBallTime, ref updateTime, ref stealProbability);
        }

        public override void Execute(MyPlayerBase player)
        {
            MyPlayerBase carrier = player.Team().GetOpponents().GetControllingPlayer();
            StateMachine<MyPlayerBase> sub = player.m_dMyPlayerBaseData.m_pSubMathchine;
            if (carrier == null || (carrier.Pos() - player.Pos()).sqrMagnitude > PursuitBall.DefendDistanceSqr * 2f)
            {
                sub.ChangeState(PursuitBall.GetInstance());
                return;
            }
            Player body = player.m_dMyPlayerBaseData.m_pPlayer;
            body.SetCurrentRunMode(run_mode.ArriveTowardsBall, CommonPlayerStates.PlayerPlay.Clamp(player.GetStealBallStandPosition(StandDistance, carrier.Pos())));

            FlexibleTimeController wait = player.m_dMyPlayerBaseData.updateTimeCommonState;
            if (!wait.IsTimeEnd())
                return;
            float waitBallTime = 0f, updateTime = 0f, stealProbability = 0f;
            Area(player, ref waitBallTime, ref updateTime, ref stealProbability);
            wait.ResetPeriodTime(updateTime);
            if (player.Team().HasNecessaryToSliddingBall(player, carrier))
                sub.ChangeState(SlidingBall.GetInstance());
            else if (MyRange.GetRandomFloat((int)System.DateTime.Now.Ticks, 0f, 1f) < stealProbability)
                sub.ChangeState(StealBall.GetInstance());
        }
    }
}
