namespace LeftCenterBackStates
{
    /// <summary>The global state of a LeftCenterBack: the behaviour every footballer shares.</summary>
    public class GlobalPlayerState : CommonPlayerStates.GlobalState<LeftCenterBack>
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
