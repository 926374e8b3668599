namespace GoalKeeperStates
{
    /// <summary>The global state of a GoalKeeper: the behaviour every footballer shares.</summary>
    public class GlobalPlayerState : CommonPlayerStates.GlobalState<GoalKeeper>
    {
        private static GlobalPlayerState instance;

        public static GlobalPlayerState GetInstance()
        {
            if (instance == null)
                instance = new GlobalPlayerState();
            return instance;
        }
    }
}
