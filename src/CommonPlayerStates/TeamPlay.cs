namespace CommonPlayerStates
{
    /// <summary>
    /// The state a footballer's own machine starts and stays in: each step he plays his part in
    /// the team (PlayerPlay), unless a defending sub-state holds him or the human controls him in
    /// open play. The keeper keeps his own play even then.
    /// </summary>
    public class TeamPlay<T> : State<T> where T : MyPlayerBase
    {
        private static TeamPlay<T> instance;

        public static TeamPlay<T> GetInstance()
        {
            if (instance == null)
                instance = new TeamPlay<T>();
            return instance;
        }

        public override void Execute(T player)
        {
            if (player.m_dMyPlayerBaseData.m_pSubMathchine.GetCurrentState() != null)
                return;
            GoalKeeper keeper = player as GoalKeeper;
            if (keeper == null && SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying && PlayerPlay.IsHumanControlled(player))
                return;
            if (keeper != null)
                PlayerPlay.Keeper(keeper);
            else
                PlayerPlay.Field(player);
        }
    }
}
