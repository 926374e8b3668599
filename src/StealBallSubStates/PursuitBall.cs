using UnityEngine;

namespace StealBallSubStates
{
    /// <summary>
    /// The chaser runs for the ball. A ball nobody holds is taken when reached; once near a
    /// carrier the chaser faces up to him.
    /// </summary>
    public class PursuitBall : State<MyPlayerBase>
    {
        /// <summary>Within this distance (squared) of the carrier the chaser stops running and defends.</summary>
        public const float DefendDistanceSqr = 4f * 4f;

        private static PursuitBall instance;

        public static PursuitBall GetInstance()
        {
            if (instance == null)
                instance = new PursuitBall();
            return instance;
        }

        public override void Enter(MyPlayerBase player)
        {
            player.m_dMyPlayerBaseData.m_pPlayer.SetCurrentRunMode(run_mode.PursuitBall, Vector3.zero);
        }

        public override void Execute(MyPlayerBase player)
        {
            MyPlayerBase carrier = player.Team().GetOpponents().GetControllingPlayer();
            Player body = player.m_dMyPlayerBaseData.m_pPlayer;
            if (carrier == null)
            {
                if (player.Team().InControl())
                    player.m_dMyPlayerBaseData.m_pSubMathchine.ChangeState(null);
                return;
            }
            if ((carrier.Pos() - body.Pos()).sqrMagnitude < DefendDistanceSqr)
                player.m_dMyPlayerBaseData.m_pSubMathchine.ChangeState(DefendPlayer.GetInstance());
        }
    }
}
