/// <summary>
/// 铲球的整个状态
/// </summary>
public enum SlidingState
{
    /// <summary>
    /// The explicit 0 is the same as the implicit one; the rest follow as 1 to 3.
    /// </summary>
    SlidingBefore=0,//感叹号图片出现在球员头上的状态
    SlidingDown,//往下
    SlidingUp,//往上
    SlidingOver
}
