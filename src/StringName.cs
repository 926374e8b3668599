/// <summary>
/// Text shown by the prompt window (UI_GameWindow) and the tutorial pages (UI_Tutorial). The
/// Prompt* tables have one entry per GameWindowType, in its order; PromptTutorials has four lines
/// per page, one row per tutorial textNumber.
/// </summary>
public class StringName
{
    // Order: Delete_Club, Delete_Country, Release_Player, Quit_Match, Rate, FouledGameOver,
    // LimitedBuySuccess, RetainWorldCupDatas, None.
    public static string[] PromptTitle =
    {
        "Delete Club", "Delete Country", "Release Player", "Quit Match", "Rate Us", "Match Over",
        "Purchase Complete", "New World Cup", ""
    };

    /// <summary>
    /// Like PromptTitle, each of the tables below holds nine entries, one per GameWindowType in the
    /// order listed above PromptTitle. A window type reads the entry at the same index from every
    /// table, so a new type needs an entry in each table at its position. This table holds the
    /// first line of the message.
    /// </summary>
    public static string[] PromptInfoLine1 =
    {
        "Your league season and trained", "Your World Cup and trained", "Release this player",
        "The match ends with the", "Enjoying the game?", "", "The offer has been added",
        "Keep your players' training", ""
    };

    public static string[] PromptInfoLine2 =
    {
        "players will be lost.", "players will be lost.", "from your club?", "score as it stands.",
        "Please rate it in the store.", "", "to your club.", "for the new World Cup?", ""
    };

    /// <summary>
    /// Only FouledGameOver, index 5, has middle text, and its two message lines are empty, so it
    /// shows one sentence instead of two lines.
    /// </summary>
    public static string[] PromptInfoMiddle =
    {
        "", "", "", "", "", "Too many players were sent off. The match is over.", "", "", ""
    };

    /// <summary>
    /// True at indices 5 (FouledGameOver) and 8 (None), the two entries whose Yes and No labels are
    /// empty.
    /// </summary>
    public static bool[] PromptButtonShowMiddle =
    {
        false, false, false, false, false, true, false, false, true
    };

    /// <summary>
    /// OK appears exactly where PromptButtonShowMiddle is true.
    /// </summary>
    public static string[] PromptButtonMiddle =
    {
        "", "", "", "", "", "OK", "", "", "OK"
    };

    /// <summary>
    /// Yes is not always the agreeing answer: for Rate it reads "Later".
    /// </summary>
    public static string[] PromptButtonYes =
    {
        "Delete", "Delete", "Release", "Quit", "Later", "", "OK", "Keep", ""
    };

    /// <summary>
    /// For Rate the No button carries "Rate Now", and for LimitedBuySuccess "My Team"; for
    /// RetainWorldCupDatas Keep is Yes and Reset is No.
    /// </summary>
    public static string[] PromptButtonNo =
    {
        "Cancel", "Cancel", "Cancel", "Play On", "Rate Now", "", "My Team", "Reset", ""
    };

    /// <summary>Pages 0-2 career, 3-6 team management, 7-9 transfers, 10-11 store, 12-14 training, 16-18 my squad.</summary>
    public static string[,] PromptTutorials =
    {
        { "This is your career hub.", "Play your next league match", "from here.", "Tap to continue." },
        { "Manage your club here:", "starting eleven, substitutes", "and the rest of the squad.", "Tap to continue." },
        { "Check the fixtures and the", "league standings to follow", "your season.", "Tap to continue." },
        { "Your starting eleven.", "Tap a player to select him.", "", "Tap to continue." },
        { "Your substitutes and other", "players. Select one to swap", "him with a starter.", "Tap to continue." },
        { "Train your players to", "raise their abilities.", "", "Tap to continue." },
        { "Release a player you no", "longer need to make room", "in your squad.", "Tap to continue." },
        { "The transfer market offers", "new players. Filter them", "by grade and position.", "Tap to continue." },
        { "Buy a player with coins", "or points. He joins", "your club at once.", "Tap to continue." },
        { "Refresh the market to see", "other players. The first", "refresh is free.", "Tap to continue." },
        { "Buy training cards here.", "Each card raises one", "ability of a player.", "Tap to continue." },
        { "Get more coins and points", "from the other tabs.", "", "Tap to continue." },
        { "Choose a player to train.", "", "", "Tap to continue." },
        { "Choose the ability and the", "card to use on him.", "", "Tap to continue." },
        { "Each ability can be trained", "up to the player's highest.", "", "Tap to continue." },
        { "", "", "", "" },
        { "Choose your formation", "for the match.", "", "Tap to continue." },
        { "Drag a substitute onto a", "starter to swap them.", "", "Tap to continue." },
        { "When your squad is ready,", "tap Next to start the match.", "", "Tap to continue." }
    };
}
