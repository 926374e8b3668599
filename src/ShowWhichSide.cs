/// <summary>
/// Left or right side; Left is 0 and the default value.
/// </summary>
public enum ShowWhichSide
{
	Left,
	Right
}
