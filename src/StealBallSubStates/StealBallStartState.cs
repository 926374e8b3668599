using UnityEngine;

namespace StealBallSubStates
{
    /// <summary>
    /// The chaser's first step when told to win the ball: run for a carrier who is far off, face
    /// up to one who is near, chase a ball nobody holds.
    /// </summary>
    public class StealBallStartState : State<MyPlayerBase>
    {
        private static StealBallStartState instance;

        public static StealBallStartState GetInstance()
        {
            if (instance == null)
                instance = new StealBallStartState();
            return instance;
        }

        public override void Execute(MyPlayerBase player)
        {
            MyPlayerBase carrier = player.Team().GetOpponents().GetControllingPlayer();
            StateMachine<MyPlayerBase> sub = player.m_dMyPlayerBaseData.m_pSubMathchine;
            if (carrier == null || (carrier.Pos() - player.Pos()).sqrMagnitude > PursuitBall.DefendDistanceSqr)
                sub.ChangeState(PursuitBall.GetInstance());
            else
                sub.ChangeState(DefendPlayer.GetInstance());
        }
    }
}
