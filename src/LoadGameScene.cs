/// <summary>
/// Two loading targets: Loading_UI at 0, the default, and Loading_Playing at 1.
/// </summary>
public enum LoadGameScene
{
    Loading_UI,
    Loading_Playing
}
