public enum ShowWhichTool
{
	/// <summary>
	/// Null is 0, so by default no tool is shown.
	/// </summary>
	Null,
	Flag,//旗子
	YellowCard,//黄牌
	RedCard//红牌
}
