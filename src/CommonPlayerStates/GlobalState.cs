namespace CommonPlayerStates
{
    /// <summary>
    /// What every footballer's global state does: it runs his sub-state machine, where the
    /// defending and tackled states live, and answers the team's messages. Each role's
    /// GlobalPlayerState is this for its own type.
    /// </summary>
    public class GlobalState<T> : State<T> where T : MyPlayerBase
    {
        public override void Execute(T player)
        {
            StateMachine<MyPlayerBase> sub = player.m_dMyPlayerBaseData.m_pSubMathchine;
            if (sub.GetCurrentState() == null)
                return;
            // A dead ball ends any defending or tackled state.
            if (SoccerPitchData.pitchCurrentState != pitch_state.GamePlaying)
                sub.ChangeState(null);
            else
                sub.Update();
        }

        public override bool OnMessage(T player, Telegram telegram)
        {
            StateMachine<MyPlayerBase> sub = player.m_dMyPlayerBaseData.m_pSubMathchine;
            switch (telegram.Msg)
            {
                case MessageType.Msg_RunToPursitBall:
                    sub.ChangeState(StealBallSubStates.StealBallStartState.GetInstance());
                    return true;
                case MessageType.Msg_Defending:
                    if (player.m_dMyPlayerBaseData.m_dPlayerDefendPara.defendState == DefendStates.MantomanDefend)
                        sub.ChangeState(CommonDefendSubStates.MantomanDefend.GetInstance());
                    else
                        sub.ChangeState(null);
                    return true;
                case MessageType.Msg_BeStealed:
                    sub.ChangeState(CommonBeStealed.GetInstance());
                    return true;
                case MessageType.Msg_ReceiveBall:
                    player.Team().SetReceiver(player);
                    sub.ChangeState(null);
                    return true;
                case MessageType.Msg_ReturnCommonState:
                case MessageType.Msg_Attacking:
                case MessageType.Msg_SupportAttack:
                case MessageType.Msg_BeControlled:
                    // Back to the team's play, which takes the player to the ball or his place.
                    if (sub.GetCurrentState() != CommonBeStealed.GetInstance())
                        sub.ChangeState(null);
                    return true;
            }
            return false;
        }
    }
}
