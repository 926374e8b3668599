/*
 * Sends messages through MessageDispatcher to the match's players, then checks each player's
 * sub-state machine to see who reacted. It also drives a generic StateMachine with states that log
 * each call, and checks two timers. The logic timer is driven by setting SoccerPitchData.LogicTime
 * directly. The real-time timer is driven by running engine frames at time scale 0.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Messages between the match's entities, and the state machine under them.</summary>
public class MessageTests : MatchTest
{
    [Fact]
    public void AMessageReachesTheEntityWithThatIdAndItsState()
    {
        MyPlayerBase chaser = Pitch.GetRedTeam().GetMembers()[5];
        MyPlayerBase other = Pitch.GetRedTeam().GetMembers()[6];
        // The match is put into play before the dispatch, and the expected state change assumes a
        // playing match.
        SoccerPitchData.pitchCurrentState = pitch_state.GamePlaying;

        MessageDispatcher.GetInstance().DispatchMsg(0, chaser.ID(), MessageType.Msg_RunToPursitBall);

        Assert.Same(StealBallSubStates.StealBallStartState.GetInstance(), chaser.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState());
        // A message addressed to one id leaves the sub-machines of the other players untouched.
        Assert.Null(other.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState());
    }

    [Fact]
    public void AGroupMessageReachesExactlyItsGroup()
    {
        // With a group target, the id argument is 0.
        MessageDispatcher.GetInstance().DispatchMsg(MessageSendTarget.Mst_RedTeam, 0, MessageType.Msg_BeStealed);

        Assert.All(Pitch.GetRedTeam().GetMembers(), p => Assert.Same(CommonBeStealed.GetInstance(), p.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState()));
        Assert.All(Pitch.GetBlueTeam().GetMembers(), p => Assert.Null(p.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState()));

        List<MyPlayerBase> everyone = Pitch.GetBlueTeam().GetMembers().Concat(Pitch.GetRedTeam().GetMembers()).ToList();
        // Every sub-state is cleared so the second dispatch is checked from a blank start.
        everyone.ForEach(p => p.m_dMyPlayerBaseData.m_pSubMathchine.ChangeState(null));
        MessageDispatcher.GetInstance().DispatchMsg(MessageSendTarget.Mst_AllPlayersExciptGK, 0, MessageType.Msg_BeStealed);
        // The group is every player on both teams except the goalkeepers.
        Assert.All(everyone, p => Assert.Equal(p.Role() != PlayerRole.goal_keeper, p.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState() == CommonBeStealed.GetInstance()));
    }
}

/// <summary>The state machine and the match's timers.</summary>
public class StateMachineAndTimerTests : GameTest
{
    private class Recording : State<List<string>>
    {
        private readonly string name;
        public Recording(string name) { this.name = name; }
        public override void Enter(List<string> log) { log.Add("enter " + name); }
        public override void Execute(List<string> log) { log.Add("execute " + name); }
        public override void Exit(List<string> log) { log.Add("exit " + name); }
    }

    [Fact]
    public void ChangingStateExitsTheOldOneThenEntersTheNewAndTheGlobalStateRunsFirst()
    {
        List<string> log = new List<string>();
        Recording a = new Recording("a"), b = new Recording("b"), global = new Recording("global");
        StateMachine<List<string>> machine = new StateMachine<List<string>>(log);
        machine.SetCurrentState(a);
        machine.SetGlobalState(global);

        machine.ChangeState(b);
        machine.Update();

        // ChangeState runs the old state's Exit and then the new state's Enter. Update runs the
        // global state before the current one.
        Assert.Equal(new[] { "exit a", "enter b", "execute global", "execute b" }, log);
        Assert.Same(b, machine.GetCurrentState());
    }

    [Fact]
    public void TimersEndAtTheirPeriodAndADisabledOneDoesNotEnd()
    {
        SoccerPitchData.LogicTime = 10f;
        FlexibleTimeController logic = new FlexibleTimeController();
        logic.ResetPeriodTime(1f);
        SoccerPitchData.LogicTime = 10.96f;
        // Reset at time 10 with a period of 1, the timer ends at 11: 10.96 is still short of the
        // end.
        Assert.False(logic.IsTimeEnd());
        SoccerPitchData.LogicTime = 11f;
        Assert.True(logic.IsTimeEnd());
        logic.ResetPeriodTime(float.PositiveInfinity);
        SoccerPitchData.LogicTime = 1000f;
        // An infinite period never ends.
        Assert.False(logic.IsTimeEnd());

        FlexibleRealTimeController real = new FlexibleRealTimeController();
        real.ResetPeriodTime(1f);
        Time.timeScale = 0f;
        EngineHost.RunFrames(29);
        Assert.False(real.IsTimeEnd());
        EngineHost.RunFrames(1);
        // At time scale 0, frames still advance this timer, which ends on the 30th frame.
        Assert.True(real.IsTimeEnd());
        real.DisableRegulator();
        // A disabled timer reports no end even after its period has passed.
        Assert.False(real.IsTimeEnd());
    }
}
