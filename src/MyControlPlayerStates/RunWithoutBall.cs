using UnityEngine;

namespace MyControlPlayerStates
{
    /// <summary>
    /// The human's usual state, with or without the ball. The stick runs the player (and with the
    /// ball, pushes it along the stick); A passes, or without the ball switches to the teammate
    /// best placed; B shoots, or without the ball slides in when the opponents have it. With the
    /// stick left alone the player goes for the ball himself; once the human has been idle for a
    /// while he plays and defends as his teammates would.
    /// </summary>
    public class RunWithoutBall : State<MyControlPlayer>
    {
        /// <summary>Seconds without stick or buttons before the player plays by himself.</summary>
        private const float IdleAssistTime = 2f;

        private static RunWithoutBall instance;

        public static RunWithoutBall GetInstance()
        {
            if (instance == null)
                instance = new RunWithoutBall();
            return instance;
        }

        /// <summary>The human has not touched the stick or a button for IdleAssistTime: his side plays by itself.</summary>
        public static bool IsIdle(MyControlPlayer human)
        {
            return SoccerPitchData.LogicTime - human.m_dMyControlePlayerData.lastInputTime > IdleAssistTime;
        }

        public override void Execute(MyControlPlayer human)
        {
            Player body = human.m_dMyControlePlayerData.controlPlayer;
            MyPlayerBase me = body.m_player;
            // The keeper plays by himself; a dead ball holds the player.
            if (SoccerPitchData.pitchCurrentState != pitch_state.GamePlaying || me is GoalKeeper)
                return;
            StateMachine<MyPlayerBase> sub = me.m_dMyPlayerBaseData.m_pSubMathchine;
            bool idle = IsIdle(human);
            // Defending done for an idle human stops as soon as he plays again.
            if (!idle && sub.GetCurrentState() != null && sub.GetCurrentState() != StealBallSubStates.SlidingBall.GetInstance()
                && sub.GetCurrentState() != CommonBeStealed.GetInstance())
                sub.ChangeState(null);
            if (sub.GetCurrentState() != null)
                return;
            SoccerTeam team = me.Team();
            bool hasBall = team.GetControllingPlayer() == me;
            if (PlayerData.rockPara.isRocking)
            {
                body.SetCurrentRunMode(run_mode.RockControl, Vector3.zero);
                if (!hasBall)
                    body.SetRotation(PlayerData.rockPara.angle);
                else if (body.IsReadyToKick())
                    CommonPlayerStates.PlayerPlay.Dribble(me, PlayerData.rockPara.rockOut, body.RockHeading());
            }
            else if (hasBall)
            {
                if (idle)
                    CommonPlayerStates.PlayerPlay.Attack(me);
                else if (body.CanPassBall())
                    body.SetCurrentRunMode(run_mode.IdleTowardsBall, Vector3.zero);
                else
                    CommonPlayerStates.PlayerPlay.Receive(me);
            }
            else if (team.InControl())
            {
                CommonPlayerStates.PlayerPlay.MoveTo(me, CommonPlayerStates.PlayerPlay.StandPosition(me));
            }
            else if (idle && team.GetOpponents().InControl())
            {
                sub.ChangeState(StealBallSubStates.StealBallStartState.GetInstance());
            }
            else
            {
                body.SetCurrentRunMode(run_mode.PursuitBall, Vector3.zero);
            }
        }

        public override bool OnMessage(MyControlPlayer human, Telegram telegram)
        {
            Player body = human.m_dMyControlePlayerData.controlPlayer;
            MyPlayerBase me = body.m_player;
            SoccerTeam team = me.Team();
            bool hasBall = team.GetControllingPlayer() == me;
            switch (telegram.Msg)
            {
                case MessageType.Msg_ButtonAFirstTouched:
                    MyControlPlayer.progress = 0f;
                    human.m_dMyControlePlayerData.playingControl.ShowPlayerPass(body);
                    return true;
                case MessageType.Msg_ButtonAContinuedTouched:
                    MyControlPlayer.progress = Mathf.Clamp01((float)telegram.ExtraInfo / GlobalDefine.buttonATouchedMaxTime);
                    human.m_dMyControlePlayerData.playingControl.SetShowPassProgress(MyControlPlayer.progress);
                    return true;
                case MessageType.Msg_ClickedA:
                case MessageType.Msg_ButtonAEndedTouched:
                    // The remote's release sends Ended and then Clicked with the hold time; only the
                    // Clicked acts, or one press would switch away and back.
                    if (telegram.Msg == MessageType.Msg_ButtonAEndedTouched && AndroidUnityInteract.IsTVModeGame)
                        return true;
                    if (telegram.ExtraInfo is float)
                        MyControlPlayer.progress = Mathf.Clamp01((float)telegram.ExtraInfo / GlobalDefine.buttonATouchedMaxTime);
                    if (hasBall)
                        human.GetFSM().ChangeState(ReadyToPass.GetInstance(MyControlPlayer.progress));
                    else
                        SwitchPlayer(human, me);
                    return true;
                case MessageType.Msg_ClickedB:
                    if (hasBall)
                    {
                        Vector3 direction = PlayerData.rockPara.isRocking ? body.RockHeading() : body.Heading();
                        float angle = PlayerData.rockPara.isRocking ? PlayerData.rockPara.angle : body.Angle();
                        team.GetShootDir(me, ref direction, ref angle);
                        CommonPlayerStates.PlayerPlay.Shoot(me, team.MyTeamGetShootSpeed(me, direction));
                    }
                    else if (team.GetOpponents().InControl())
                    {
                        me.m_dMyPlayerBaseData.m_pSubMathchine.ChangeState(StealBallSubStates.SlidingBall.GetInstance());
                    }
                    else
                    {
                        SwitchPlayer(human, me);
                    }
                    return true;
            }
            return false;
        }

        private static void SwitchPlayer(MyControlPlayer human, MyPlayerBase current)
        {
            MyPlayerBase next = current.Team().GetNextControlPlayer(current);
            if (next != null)
                human.SetControlPlayer(next.m_dMyPlayerBaseData.m_pPlayer, GetInstance());
        }
    }
}
