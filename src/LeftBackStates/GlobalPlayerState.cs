namespace LeftBackStates
{
    /// <summary>The global state of a LeftBack: the behaviour every footballer shares.</summary>
    public class GlobalPlayerState : CommonPlayerStates.GlobalState<LeftBack>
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
