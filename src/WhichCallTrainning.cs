/// <summary>
/// 训练场是谁叫出他的
/// </summary>
public enum WhichCallTrainning
{
    /// <summary>
    /// UI_TeamManage is 0 and the default caller.
    /// </summary>
    UI_TeamManage,
    UI_MySquad
}
