using UnityEngine;

namespace MyControlPlayerStates
{
    /// <summary>
    /// The human waits while a penalty shoot-out is taken: his player stands facing the ball and
    /// the buttons do nothing.
    /// </summary>
    public class GamePenaltiesWaiting : State<MyControlPlayer>
    {
        private static GamePenaltiesWaiting instance;

        public static GamePenaltiesWaiting GetInstance()
        {
            if (instance == null)
                instance = new GamePenaltiesWaiting();
            return instance;
        }

        public override void Enter(MyControlPlayer human)
        {
            human.m_dMyControlePlayerData.controlPlayer.SetCurrentRunMode(run_mode.IdleTowardsBall, Vector3.zero);
        }
    }
}
