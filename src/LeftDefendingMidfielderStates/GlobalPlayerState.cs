namespace LeftDefendingMidfielderStates
{
    /// <summary>The global state of a LeftDefendingMidfielder: the behaviour every footballer shares.</summary>
    public class GlobalPlayerState : CommonPlayerStates.GlobalState<LeftDefendingMidfielder>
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
