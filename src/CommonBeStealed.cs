using UnityEngine;

/// <summary>
/// A player who has just lost the ball to a tackle: he stops, falls and gets up, and only then
/// plays on.
/// </summary>
public class CommonBeStealed : State<MyPlayerBase>
{
    private static CommonBeStealed instance;

    public static CommonBeStealed GetInstance()
    {
        if (instance == null)
            instance = new CommonBeStealed();
        return instance;
    }

    public override void Enter(MyPlayerBase player)
    {
        Player body = player.m_dMyPlayerBaseData.m_pPlayer;
        body.SetCurrentRunMode(run_mode.AppointVel, Vector3.zero);
        body.SetVelocity(Vector3.zero);
        body.animationCtrl.PlayAnimation(animation_type.Steal_BeStealDropDown);
        player.m_dMyPlayerBaseData.currentBeStealedState = BeStealState.PlayAnimationBeStealed;
        player.m_dMyPlayerBaseData.timeRegulatorCommonStates.ResetPeriodTime(AnimationPara.BeStealedFropDownSumTime);
    }

    public override void Execute(MyPlayerBase player)
    {
        if (player.m_dMyPlayerBaseData.timeRegulatorCommonStates.IsTimeEnd())
        {
            player.m_dMyPlayerBaseData.currentBeStealedState = BeStealState.FinshedBeStealedState;
            player.m_dMyPlayerBaseData.m_pSubMathchine.ChangeState(null);
        }
    }
}
