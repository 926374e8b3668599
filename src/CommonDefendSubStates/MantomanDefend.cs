/*
 * Each step, moves a man-marking defender to a point on the line from his attacker to his own goal
 * centre and runs him there, or ends the sub-state when he has no one to mark.
 */
using UnityEngine;

namespace CommonDefendSubStates
{
    /// <summary>
    /// Man-marking: the defender keeps between his attacker and his own goal, at the best defending
    /// distance from the attacker, facing the ball.
    /// </summary>
    public class MantomanDefend : State<MyPlayerBase>
    {
        private static MantomanDefend instance;

        public static MantomanDefend GetInstance()
        {
            if (instance == null)
                instance = new MantomanDefend();
            return instance;
        }

        public override void Execute(MyPlayerBase player)
        {
            PlayerDefendPara defend = player.m_dMyPlayerBaseData.m_dPlayerDefendPara;
            // Emptying the sub-machine hands the player back to TeamPlay's open play on the next
            // step.
            if (defend.MantomanAttacker == null)
            {
                player.m_dMyPlayerBaseData.m_pSubMathchine.ChangeState(null);
                return;
            }
            Vector3 attackerPos = defend.MantomanAttacker.Pos();
            Vector3 toGoal = player.Team().HomeGoal().Center() - attackerPos;
            toGoal.y = 0f;
            // The gap is capped at half the attacker's distance to goal: with BestDefendDistance 4
            // and the attacker 6 from goal, the defender stands 3 out.
            float distance = Mathf.Min(defend.BestDefendDistance, toGoal.magnitude * 0.5f);
            Vector3 destination = CommonPlayerStates.PlayerPlay.Clamp(attackerPos + toGoal.normalized * distance);
            player.m_dMyPlayerBaseData.m_pPlayer.SetCurrentRunMode(run_mode.ArriveTowardsBall, destination);
        }
    }
}
