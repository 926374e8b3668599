using UnityEngine;

namespace MyControlPlayerStates
{
    /// <summary>
    /// The human has passed and now controls the receiver, who runs to meet the ball (or goes
    /// where the stick says) until it reaches his feet or the other side takes it.
    /// </summary>
    public class RunToReceiveBall : State<MyControlPlayer>
    {
        private static RunToReceiveBall instance;

        public static RunToReceiveBall GetInstance()
        {
            if (instance == null)
                instance = new RunToReceiveBall();
            return instance;
        }

        public override void Execute(MyControlPlayer human)
        {
            Player body = human.m_dMyControlePlayerData.controlPlayer;
            MyPlayerBase me = body.m_player;
            // The keeper plays by himself; a dead ball or a sub-state holds the player.
            if (SoccerPitchData.pitchCurrentState != pitch_state.GamePlaying || me is GoalKeeper || me.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState() != null)
                return;
            // With the ball at his feet (or lost) he plays on in this same step, as an AI receiver does.
            if (me.Team().GetControllingPlayer() != me || body.CanPassBall())
            {
                human.GetFSM().ChangeState(RunWithoutBall.GetInstance());
                RunWithoutBall.GetInstance().Execute(human);
                return;
            }
            if (PlayerData.rockPara.isRocking)
            {
                body.SetCurrentRunMode(run_mode.RockControl, Vector3.zero);
                body.SetRotation(PlayerData.rockPara.angle);
            }
            else
            {
                CommonPlayerStates.PlayerPlay.Receive(me);
            }
        }
    }
}
