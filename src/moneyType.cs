public enum MoneyType
{
    /// <summary>
    /// Golds is 0 and the default currency.
    /// </summary>
    Golds,//金币
    Points//点券
}
