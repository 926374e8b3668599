using UnityEngine;

namespace StealBallSubStates
{
    /// <summary>
    /// The tackle: the chaser goes for the ball; in reach, he wins it if CanStealBallSuccess says
    /// so and the carrier falls, else he steps back to defend. He gives up after a moment.
    /// </summary>
    public class StealBall : State<MyPlayerBase>
    {
        private const float TackleTime = 1.2f;

        private static StealBall instance;

        public static StealBall GetInstance()
        {
            if (instance == null)
                instance = new StealBall();
            return instance;
        }

        public override void Enter(MyPlayerBase player)
        {
            player.m_dMyPlayerBaseData.m_pPlayer.SetCurrentRunMode(run_mode.PursuitBall, Vector3.zero);
            player.m_dMyPlayerBaseData.timeRegulatorCommonStates.ResetPeriodTime(TackleTime);
        }

        public override void Execute(MyPlayerBase player)
        {
            MyPlayerBase carrier = player.Team().GetOpponents().GetControllingPlayer();
            StateMachine<MyPlayerBase> sub = player.m_dMyPlayerBaseData.m_pSubMathchine;
            if (carrier == null)
            {
                sub.ChangeState(PursuitBall.GetInstance());
                return;
            }
            if (player.CanStealBall(SoccerBall.Pos()))
            {
                if (player.Team().CanStealBallSuccess(player, carrier))
                    WinBall(player, carrier);
                else
                    sub.ChangeState(DefendPlayer.GetInstance());
            }
            else if (player.m_dMyPlayerBaseData.timeRegulatorCommonStates.IsTimeEnd())
            {
                sub.ChangeState(DefendPlayer.GetInstance());
            }
        }

        /// <summary>The ball changes hands: the tackler's team controls it, the carrier falls.</summary>
        public static void WinBall(MyPlayerBase player, MyPlayerBase carrier)
        {
            player.m_dMyPlayerBaseData.m_pSubMathchine.ChangeState(null);
            player.Team().StealSuccessful(player);
            MessageDispatcher.GetInstance().DispatchMsg(player.ID(), carrier.ID(), MessageType.Msg_BeStealed);
        }
    }
}
