using UnityEngine;

namespace SoccerTeamStates
{
    /// <summary>
    /// The team's state for the whole match. It lines the team up for the kick-off, and in open
    /// play keeps its shape: with the ball the attacking lines follow the carrier and teammates
    /// near him make room; without it the defending lines mirror the attack and the team sends its
    /// chaser and markers.
    /// </summary>
    public class GameStart : State<SoccerTeamEntity>
    {
        private static GameStart instance;

        public static GameStart GetInstance()
        {
            if (instance == null)
                instance = new GameStart();
            return instance;
        }

        public override void Enter(SoccerTeamEntity entity)
        {
            SetKickOffLines(entity.m_pTeam);
        }

        /// <summary>The lines as at a kick-off, in the team's own half.</summary>
        public static void SetKickOffLines(SoccerTeam team)
        {
            float side = team.m_dSoccerTeamData.m_pTeamRegion == team_region.left ? -1f : 1f;
            for (int i = 0; i < team.m_dSoccerTeamData.m_dPlayersLines.Length; i++)
                team.m_dSoccerTeamData.m_dPlayersLines[i] = side * GameRegion.MiddleServeStandLinePosition[i];
        }

        public override void Execute(SoccerTeamEntity entity)
        {
            if (SoccerPitchData.pitchCurrentState != pitch_state.GamePlaying)
                return;
            SoccerTeam team = entity.m_pTeam;
            team.CalculateClosestPlayerToBall();
            MyPlayerBase carrier = team.GetControllingPlayer();
            if (carrier != null)
            {
                switch (carrier.m_dMyPlayerBaseData.m_pStandPositionParameter.m_PlayerFourPosition)
                {
                    case PlayerFourPosition.forward:
                        team.ForwardDribbleAttackLines(true);
                        break;
                    case PlayerFourPosition.halfback:
                        team.HalfbackDribbleAttackLines(true);
                        break;
                    case PlayerFourPosition.rearguard:
                        team.RearguardDribbleAttackLines(true);
                        break;
                    default:
                        return;
                }
                team.JudgeOtherPlayersRunningPosition();
                team.JudgeThePlayerShouldRunBack();
            }
            else if (team.GetOpponents().InControl())
            {
                team.CalculateTeamDefendLines();
                team.SetDefendingPlayer();
            }
        }
    }
}
