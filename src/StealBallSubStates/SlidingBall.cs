/*
 * Runs a slide in two timed phases that share data.slidingState and timeRegulatorCommonStates.
 * Enter launches the player at the ball and starts the down timer. Each Execute in SlidingDown
 * checks what the slide has touched and settles a steal or a foul. It then moves to SlidingUp on
 * first contact or when the timer ends. When the up timer ends, the state is marked SlidingOver
 * and the sub-machine is left with no state.
 */
using UnityEngine;

namespace StealBallSubStates
{
    /// <summary>
    /// The sliding tackle: the chaser slides at the ball. Touching the ball first wins it;
    /// touching the carrier first is a foul, booked by the angle of the slide; touching nothing
    /// leaves him on the ground until he gets up.
    /// </summary>
    public class SlidingBall : State<MyPlayerBase>
    {
        private static SlidingBall instance;

        public static SlidingBall GetInstance()
        {
            if (instance == null)
                instance = new SlidingBall();
            return instance;
        }

        public override void Enter(MyPlayerBase player)
        {
            Player body = player.m_dMyPlayerBaseData.m_pPlayer;
            // The turn must come first, because the velocity below is taken from the heading.
            body.SetRotationToBall();
            body.SetCurrentRunMode(run_mode.AppointVel, Vector3.zero);
            // AppointVel keeps this fixed velocity: run speed times SlidingSpeed along the
            // heading, so the slide does not steer after launch.
            body.SetVelocity(body.Heading() * player.m_dMyPlayerBaseData.m_pPlayerCapacity.MaxSpeedRun * AnimationPara.SlidingSpeed);
            body.animationCtrl.PlayAnimation(animation_type.Steal_slidingBall);
            player.m_dMyPlayerBaseData.slidingState = SlidingState.SlidingDown;
            player.m_dMyPlayerBaseData.timeRegulatorCommonStates.ResetPeriodTime(AnimationPara.SlidingBallDownTime);
        }

        public override void Execute(MyPlayerBase player)
        {
            MyPlayerBaseData data = player.m_dMyPlayerBaseData;
            Player body = data.m_pPlayer;
            switch (data.slidingState)
            {
                case SlidingState.SlidingDown:
                    MyPlayerBase carrier = player.Team().GetOpponents().GetControllingPlayer();
                    // With no carrier, a point 100 units below the pitch is passed in the
                    // carrier's place.
                    Vector3 dribblePos = carrier != null ? carrier.Pos() : new Vector3(0f, -100f, 0f);
                    data.currentSlidingBallStates = player.GetCurrentSlidingBallStates(dribblePos, SoccerBall.Pos());
                    if (data.currentSlidingBallStates == SlidingBallStates.FirstTouchBall)
                    {
                        player.Team().StealSuccessful(player);
                        if (carrier != null)
                            MessageDispatcher.GetInstance().DispatchMsg(player.ID(), carrier.ID(), MessageType.Msg_BeStealed);
                    }
                    else if (data.currentSlidingBallStates != SlidingBallStates.TouchNothing)
                    {
                        player.Team().Pitch().HasFouled(player, carrier, data.currentSlidingBallStates);
                        MessageDispatcher.GetInstance().DispatchMsg(player.ID(), carrier.ID(), MessageType.Msg_BeStealed);
                    }
                    // The slide ends at its first contact, or when it runs out.
                    if (data.currentSlidingBallStates != SlidingBallStates.TouchNothing || data.timeRegulatorCommonStates.IsTimeEnd())
                    {
                        // Stopping here holds the player in place while he gets up.
                        body.SetVelocity(Vector3.zero);
                        data.slidingState = SlidingState.SlidingUp;
                        data.timeRegulatorCommonStates.ResetPeriodTime(AnimationPara.SlidingBallUpTime);
                    }
                    break;
                case SlidingState.SlidingUp:
                    if (data.timeRegulatorCommonStates.IsTimeEnd())
                    {
                        data.slidingState = SlidingState.SlidingOver;
                        // Changing to null exits this state and leaves the sub-machine empty.
                        data.m_pSubMathchine.ChangeState(null);
                    }
                    break;
            }
        }
    }
}
