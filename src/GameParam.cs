/// <summary>
/// Holds static lookup tables for a football game: GameFormationElevenPeople has 12 rows of 11
/// PlayerRole values, one row per formation, each starting with goal_keeper, so a row index picks a
/// formation and a column index picks a slot. Each _Radio array holds six weights for one position
/// that add up to 1 (goalkeeper: 0.05+0+0.1+0.1+0.05+0.7), and only the goalkeeper has a nonzero
/// sixth weight. WorldCupResplitGroup places the numbers 0 to 31, each exactly once, into four rows
/// of eight. All fields are public, static, writable arrays, so a change to any element is seen by
/// every reader.
/// </summary>
public class GameParam
{
    /// <summary>
    /// Game formation
    /// </summary>
    public static PlayerRole[,] GameFormationElevenPeople = new PlayerRole[,]
    {
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_back,
            PlayerRole.left_center_back,
            PlayerRole.right_center_back,
            PlayerRole.right_back,
            PlayerRole.left_midfielder,
            PlayerRole.left_center_midfielder,
            PlayerRole.right_center_midfielder,
            PlayerRole.right_midfielder,
            PlayerRole.left_center_winger,
            PlayerRole.right_center_winger,
        },//4-4-2
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_WingerBack,
            PlayerRole.left_center_back,
            PlayerRole.right_center_back,
            PlayerRole.right_WingerBack,
            PlayerRole.defending_midfielder,
            PlayerRole.left_center_midfielder,
            PlayerRole.right_center_midfielder,
            PlayerRole.attacking_midfielder,
            PlayerRole.left_center_winger,
            PlayerRole.right_center_winger,
        },//3-5-2
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_WingerBack,
            PlayerRole.left_center_back,
            PlayerRole.right_center_back,
            PlayerRole.right_WingerBack,
            PlayerRole.left_center_midfielder,
            PlayerRole.right_center_midfielder,
            PlayerRole.left_center_winger,
            PlayerRole.right_center_winger,
            PlayerRole.left_winger,
            PlayerRole.right_winger,
        },//3-4-3
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_back,
            PlayerRole.left_center_back,
            PlayerRole.right_center_back,
            PlayerRole.right_back,
            PlayerRole.left_center_midfielder,
            PlayerRole.midfielder,
            PlayerRole.right_center_midfielder,
            PlayerRole.left_winger,
            PlayerRole.center_forward,
            PlayerRole.right_winger,
        },//4-3-3
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_back,
            PlayerRole.left_center_back,
            PlayerRole.right_center_back,
            PlayerRole.right_back,
            PlayerRole.defending_midfielder,
            PlayerRole.left_center_midfielder,
            PlayerRole.right_center_midfielder,
            PlayerRole.left_center_winger,
            PlayerRole.center_forward,
            PlayerRole.right_center_winger,
        },//4-4-2
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_back,
            PlayerRole.left_center_back,
            PlayerRole.right_center_back,
            PlayerRole.right_back,
            PlayerRole.left_defending_midfielder,
            PlayerRole.right_defending_midfielder,
            PlayerRole.left_midfielder,
            PlayerRole.midfielder,
            PlayerRole.right_midfielder,
            PlayerRole.center_forward,
        },//4-2-3-1
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_WingerBack,
            PlayerRole.left_center_back,
            PlayerRole.right_center_back,
            PlayerRole.right_WingerBack,
            PlayerRole.left_defending_midfielder,
            PlayerRole.right_defending_midfielder,
            PlayerRole.attacking_midfielder,
            PlayerRole.left_winger,
            PlayerRole.center_forward,
            PlayerRole.right_winger,
        },//3-2-4-1
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_center_back,
            PlayerRole.center_back,
            PlayerRole.right_center_back,
            PlayerRole.left_WingerBack,
            PlayerRole.right_WingerBack,
            PlayerRole.left_center_midfielder,
            PlayerRole.midfielder,
            PlayerRole.right_center_midfielder,
            PlayerRole.left_center_winger,
            PlayerRole.right_center_winger,
        },//3-5-2
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_back,
            PlayerRole.left_center_back,
            PlayerRole.right_center_back,
            PlayerRole.right_back,
            PlayerRole.defending_midfielder,
            PlayerRole.left_midfielder,
            PlayerRole.right_midfielder,
            PlayerRole.left_attacking_midfielder,
            PlayerRole.right_attacking_midfielder,
            PlayerRole.center_forward,
        },//4-1-3-2
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_center_back,
            PlayerRole.right_center_back,
            PlayerRole.left_WingerBack,
            PlayerRole.right_WingerBack,
            PlayerRole.defending_midfielder,
            PlayerRole.left_midfielder,
            PlayerRole.left_center_midfielder,
            PlayerRole.right_center_midfielder,
            PlayerRole.right_midfielder,
            PlayerRole.center_forward,
        },//3-5-1-1
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_center_back,
            PlayerRole.center_back,
            PlayerRole.right_center_back,
            PlayerRole.left_WingerBack,
            PlayerRole.right_WingerBack,
            PlayerRole.left_center_midfielder,
            PlayerRole.right_center_midfielder,
            PlayerRole.left_attacking_midfielder,
            PlayerRole.right_attacking_midfielder,
            PlayerRole.center_forward,
        },//3-3-3-1
        {
            PlayerRole.goal_keeper,
            PlayerRole.left_center_back,
            PlayerRole.center_back,
            PlayerRole.right_center_back,
            PlayerRole.left_midfielder,
            PlayerRole.left_center_midfielder,
            PlayerRole.right_center_midfielder,
            PlayerRole.right_midfielder,
            PlayerRole.attacking_midfielder,
            PlayerRole.left_center_winger,
            PlayerRole.right_center_winger,
        },//3-4-1-2
    };
    /// <summary>
    /// Goalkeeper
    /// </summary>
    public static float[] GK_Radio = { 0.05f, 0, 0.1f, 0.1f, 0.05f, 0.7f };
    /// <summary>
    /// Center defender
    /// </summary>
    public static float[] CB_Radio = { 0.1f, 0.05f, 0.4f, 0.1f,0.35f, 0 };
    /// <summary>
    /// Right back
    /// </summary>
    public static float[] RB_Radio = { 0.25f, 0.1f, 0.25f, 0.2f, 0.2f, 0 };
    /// <summary>
    /// Left back
    /// </summary>
    public static float[] LB_Radio = { 0.25f, 0.1f, 0.25f, 0.2f, 0.2f, 0 };
    /// <summary>
    /// Right wing-back
    /// </summary>
    public static float[] RWB_Radio = { 0.3f, 0.15f, 0.2f, 0.2f, 0.15f, 0 };
    /// <summary>
    /// Left wing-back
    /// </summary>
    public static float[] LWB_Radio = { 0.3f, 0.15f, 0.2f, 0.2f, 0.15f, 0 };
    /// <summary>
    /// Central defensive midfielder
    /// </summary>
    public static float[] CDM_Radio = { 0.15f, 0.15f, 0.2f, 0.25f, 0.25f, 0 };
    /// <summary>
    /// Right defensive midfielder
    /// </summary>
    public static float[] RDM_Radio = { 0.15f, 0.15f, 0.2f, 0.25f, 0.25f, 0 };
    /// <summary>
    /// Left defensive midfielder
    /// </summary>
    public static float[] LDM_Radio = { 0.15f, 0.15f, 0.2f, 0.25f, 0.25f, 0 };
    /// <summary>
    /// Mid-fielder
    /// </summary>
    public static float[] CM_Radio = { 0.2f, 0.2f, 0.2f, 0.2f, 0.2f, 0 };
    /// <summary>
    /// Right mid fielder
    /// </summary>
    public static float[] RM_Radio = { 0.25f, 0.2f, 0.2f, 0.25f, 0.1f, 0 };
    /// <summary>
    /// Left mid fielder
    /// </summary>
    public static float[] LM_Radio = { 0.25f, 0.2f, 0.2f, 0.25f, 0.1f, 0 };
    /// <summary>
    /// Central offensive midfielder
    /// </summary>
    public static float[] CAM_Radio = { 0.25f, 0.3f, 0.05f,0.3f, 0.1f, 0 };
    /// <summary>
    /// Right offensive midfielder
    /// </summary>
    public static float[] RAM_Radio = { 0.25f, 0.3f, 0.05f, 0.3f, 0.1f, 0 };
    /// <summary>
    /// Left offensive midfielder
    /// </summary>
    public static float[] LAM_Radio = { 0.25f, 0.3f, 0.05f, 0.3f, 0.1f, 0 };
    /// <summary>
    /// Right winger
    /// </summary>
    public static float[] RW_Radio = { 0.3f, 0.3f, 0.05f, 0.25f, 0.1f, 0 };
    /// <summary>
    /// Left winger
    /// </summary>
    public static float[] LW_Radio = { 0.3f, 0.3f, 0.05f, 0.25f, 0.1f, 0 };
    /// <summary>
    /// Right front
    /// </summary>
    public static float[] RF_Radio = { 0.15f, 0.5f, 0, 0.15f, 0.2f, 0 };
    /// <summary>
    /// Left front
    /// </summary>
    public static float[] LF_Radio = { 0.15f, 0.5f, 0, 0.15f, 0.2f, 0 };
    /// <summary>
    /// Central front
    /// </summary>
    public static float[] CF_Radio = { 0.15f, 0.5f, 0, 0.15f, 0.2f, 0 };
    /// <summary>
    /// Striker
    /// </summary>
    public static float[] ST_Radio = { 0.15f, 0.5f, 0, 0.15f, 0.2f, 0 };

    /// <summary>
    /// World Cup teams regrouped into four groups of eight
    /// </summary>
    public static int[,] WorldCupResplitGroup = {
        {3,13,14,15,21,17,25,27 },
        {4,10,11,16,20,28,29,30 },
        {1,9,5,6,8,12,18,31 },
        {7,2,26,19,22,24,23,0 }
    };
}
