/// <summary>
/// Two UI levels: Low is 0 and the default, High is 1.
/// </summary>
public enum UsingUILevel
{
    Low,
    High
}
