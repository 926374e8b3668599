/// <summary>
/// 交易大厅是谁叫出来的枚举
/// </summary>
public enum WhichCallTransfer
{
    /// <summary>
    /// TeamManager is 0 and the default caller.
    /// </summary>
    TeamManager ,
    Career 
}
