namespace LeftCenterForwardStates
{
    /// <summary>The global state of a LeftCenterForward: the behaviour every footballer shares.</summary>
    public class GlobalPlayerState : CommonPlayerStates.GlobalState<LeftCenterForward>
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
