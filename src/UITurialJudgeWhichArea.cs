/// <summary>
/// 判断显示第一块区域还是第二块区域
/// </summary>
public enum UITurialJudgeWhichArea
{
    /// <summary>
    /// JudgeFirstArea is 0 and the default.
    /// </summary>
    JudgeFirstArea,
    JudgeSecondArea
}
