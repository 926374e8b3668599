using UnityEngine;

/// <summary>
/// The human's side of the match: which blue footballer the human controls, the stick that moves
/// him, and the A (pass) and B (shoot, or switch player without the ball) buttons, which reach it
/// as messages from the InputEntity.
/// </summary>
public class MyControlPlayer : MyBaseGameEntity
{
    public MyControlPlayerData m_dMyControlePlayerData;
    /// <summary>How hard the pass is, 0..1, from how long A was held.</summary>
    public static float progress;

    private StateMachine<MyControlPlayer> m_pStateMachine;

    public MyControlPlayer(SoccerBall ball, PlayingControlObject playingControl)
    {
        m_dMyControlePlayerData = new MyControlPlayerData();
        m_dMyControlePlayerData.ball = ball;
        m_dMyControlePlayerData.playingControl = playingControl;
        m_pStateMachine = new StateMachine<MyControlPlayer>(this);
        m_pStateMachine.SetCurrentState(MyControlPlayerStates.RunWithoutBall.GetInstance());
        m_pStateMachine.SetPreviousState(MyControlPlayerStates.RunWithoutBall.GetInstance());
    }

    public StateMachine<MyControlPlayer> GetFSM()
    {
        return m_pStateMachine;
    }

    public void Update()
    {
        if (m_dMyControlePlayerData.controlPlayer != null)
            m_pStateMachine.Update();
    }

    public override bool HandleMessage(Telegram msg)
    {
        if (m_dMyControlePlayerData.controlPlayer == null)
            return false;
        m_dMyControlePlayerData.lastInputTime = SoccerPitchData.LogicTime;
        return m_pStateMachine.HandleMessage(msg);
    }

    /// <summary>Takes control of a footballer, whose own play stops, and enters a state.</summary>
    public void SetControlPlayer(Player player, State<MyControlPlayer> state)
    {
        // The player's own defending orders end; a tackle that has felled him still runs.
        StateMachine<MyPlayerBase> sub = player.m_player.m_dMyPlayerBaseData.m_pSubMathchine;
        if (sub.GetCurrentState() != CommonBeStealed.GetInstance())
            sub.ChangeState(null);
        m_dMyControlePlayerData.controlPlayer = player;
        m_dMyControlePlayerData.playingControl.ShowPlayerName(player);
        m_pStateMachine.ChangeState(state);
    }

    /// <summary>Gives up control, as when the controlled footballer is sent off.</summary>
    public void SetUncontrolPlayer()
    {
        m_dMyControlePlayerData.playingControl.DisableNameAndPass();
        m_dMyControlePlayerData.playingControl.InVisiableArrow();
        m_dMyControlePlayerData.controlPlayer = null;
        PlayerData.rockPara.isRocking = false;
    }

    public void SetFirstTouchTheRock()
    {
        PlayerData.rockPara.isRocking = false;
    }

    /// <summary>
    /// The stick moved. The finger angle is measured on the screen (0 up, 90 right); the pitch is
    /// seen from the side, so it is turned by PlayerRotatePara.fixRotation into a yaw on the pitch.
    /// </summary>
    public void MoveTouchTheRock(float angle, Vector2 realDistance, bool rockOut, bool rockSentive)
    {
        float yaw = (angle + PlayerRotatePara.fixRotation) % 360f;
        m_dMyControlePlayerData.lastInputTime = SoccerPitchData.LogicTime;
        PlayerData.rockPara = new RockMovePara(rockSentive, yaw, realDistance, rockOut, rockSentive);
        if (rockSentive)
            m_dMyControlePlayerData.playingControl.MoveTheRock(yaw, rockOut);
        else
            m_dMyControlePlayerData.playingControl.InVisiableArrow();
    }

    public void EndTouchTheRock()
    {
        PlayerData.rockPara.isRocking = false;
        m_dMyControlePlayerData.playingControl.InVisiableArrow();
    }
}
