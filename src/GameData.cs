/*
 * Persists the game's settings, mode choices, club league, World Cup bracket, shop and tutorial
 * state in Unity's PlayerPrefs through static Read and Save pairs. Scalars map to one key each.
 * Array state lives in public static arrays: a Read method fills them from keys made of a prefix
 * plus the slot index, and a Save method writes them back, so callers read, change, then save.
 * Flags are stored as 1 or 0 and a long time as text. A league season runs ClubResplitGroup and
 * ClearClubAllScore, then GetClubNextTeamNumber and SortCurrentClubScore. ReSplitGroupWorldCup and
 * GetWorldCupNextTeamNumber drive the cup.
 */
using UnityEngine;

/// <summary>
/// Stages of a World Cup run. On disk each stage is stored as its team count (32, 16, 8, 4, 2, 1)
/// and Progress_GameOver as -1. ReadWorldCupCountryCurrentProgress and
/// SaveWorldCupCountryCurrentProgress do that mapping, so the enum's ordinal values are never
/// written.
/// </summary>
public enum WorldCupProgress
{
	Progress_32,
	Progress_16,
	Progress_8,
	Progress_4,
	Progress_2,
	Progress_1,
	Progress_GameOver
};

/// <summary>
/// Every member is static, so the class acts as one shared store. The text of each key constant is
/// the literal PlayerPrefs key. Changing that text means values saved under the old text are no
/// longer read, and this holds even where the text is spelled differently from the constant's name.
/// </summary>
public class GameData
{
	/// <summary>
	/// Each key and default pair below works the same way: the default is what the Read method
	/// returns when the key has never been written. Here the default 1 means a fresh install reads
	/// as a first start.
	/// </summary>
	private const string Is_First_Time_Start_Game = "Is_First_Time_Start_Game";
	private const int Is_First_Time_Start_Game_Default = 1;

	private const string Sum_Play_Game_Times = "Sum_Play_Game_Times";
	private const int Sum_Play_Game_Times_Default = 0;

	private const string First_Time_Choose_League_Name = "First_Time_Choose_League_Name";
	private const int First_Time_Choose_League_Default_Value = 1;
	public static int First_Time_Choose_League = 1;
	
	public const string First_Time_Choose_WorldCup_Name = "First_Time_Choose_WorldCup_Name";
	public const int First_Time_Choose_WorldCup_Default_Value = 1;
	public static int First_Time_Choose_WorldCup = 1;

	private const string My_Club_Team_Number_String_Name = "My_Club_Team_Number_String_Name";
	private const int My_Club_Team_Number_Default_Value = 0;
	public static int My_Club_Team_Number = 0;

	private const string My_Country_Team_Number_String_Name = "My_Country_Team_Number_String_Name";
	private const int My_Country_Team_Number_Default_Value = 0;
	public static int My_Country_Team_Number = 0;

	/// <summary>
	/// Serve flags for country and quick-play modes. True is stored as the default 1 and false as
	/// 0, and the Read method returns true when the stored value equals the default. An unwritten
	/// key therefore reads true.
	/// </summary>
	private const string Conutry_Mode_Serve_Name = "Conutry_Mode_Serve_Name";
	private const int Conutry_Mode_Serve_Default_Value = 1;

	private const string Quick_Play_Mode_Serve_Name = "Quick_Play_Mode_Serve_Name";
	private const int Quick_Play_Mode_Serve_Default_Value = 1;

	private const string Is_My_Team_Serve_Name = "Is_My_Team_Serve_Name";
	private const int Is_My_Team_Serve_Default_Value = 1;

	private const string Club_Opps_Team_Number_String_Name = "Club_Opps_Team_Number_String_Name";
	private const int Club_Opps_Team_Number_Default_Value = 0;
	public static int Club_Opps_Team_Number = 0;

	private const string Country_Opps_Team_Number_String_Name = "Country_Opps_Team_Number_String_Name";
	private const int Country_Opps_Team_Number_Default_Value = 0;
	public static int Country_Opps_Team_Number = 0;

	private const string Quick_Player_My_Team_Clothes_Number_String_Name = "Quick_Player_My_Team_Clothes_Number_String_Name";
	private const int Quick_Player_My_Team_Clothes_Number_Default = 1;

	private const string Club_My_Team_Clothes_Number_String_Name = "Club_My_Team_Clothes_Number_String_Name";
	private const int Club_My_Team_Clothes_Number_Default = 1;

	private const string Country_My_Team_Clothes_Number_String_Name = "Country_My_Team_Clothes_Number_String_Name";
	private const int Country_My_Team_Clothes_Number_Default = 1;

	private const string Quick_Player_Opps_Team_Clothes_Number_String_Name = "Quick_Player_Opps_Team_Clothes_Number_String_Name";
	private const int Quick_Player_Opps_Team_Clothes_Number_Default = 1;

	private const string Club_Opps_Team_Clothes_Number_String_Name = "Club_Opps_Team_Clothes_Number_String_Name";
	private const int Club_Opps_Team_Clothes_Number_Default = 1;

	private const string Country_Opps_Team_Clothes_Number_String_Name = "Country_Opps_Team_Clothes_Number_String_Name";
	private const int Country_Opps_Team_Clothes_Number_Default = 1;

	/// <summary>
	/// Keys holding each mode's current team as text. Callers decide the format; this class only
	/// stores and returns the string, and gives an empty string when nothing has been saved.
	/// </summary>
	private const string My_Club_Team_String_Name = "My_Club_Team_String_Name";
	private const string My_Country_Team_String_Name = "My_Country_Team_String_Name";
	private const string My_QuickPlay_Team_String_Name = "My_QuickPlay_Team_String_Name";

	private const string Setting_Half_Length_String_Name = "Setting_Half_Length_String_Name";
	private const int Setting_Half_Length_Default_Value = 0;
	public static int Setting_Half_Length = 0;

	/// <summary>
	/// This constant holds the same key text as Setting_Half_Length_String_Name, so anything saved
	/// under it shares one stored value with the half-length setting.
	/// </summary>
	private const string Quick_Play_Game_Time_String_Name = "Setting_Half_Length_String_Name";
	private const int Quick_Play_Game_Time_Default_Value = 0;
	public static int Quick_Play_Game_Time = 0;

	private const string Setting_Difficulty_Level_String_Name = "Setting_Difficulty_Level_String_Name_New";
	private const int Setting_Difficulty_Level_Default_Value = 2;
	public static int Setting_Difficulty_Level = 2;

	/// <summary>
	/// The default 2 is neither of the values SaveSettingFloatingDPad writes.
	/// ReadSettingFloatingDPad compares against 1, so a never-saved D-pad setting reads false, the
	/// same as an explicit false.
	/// </summary>
	private const string Setting_Floating_D_Pad_Name = "Setting_Floating_D_Pad_Name";
	private const int Setting_Floating_D_Pad_Default_Value = 2;
	public static int Setting_Floating_D_Pad = 2;

	private const string Setting_Tutorials_Name = "Setting_Tutorials_Name";
	private const int Setting_Tutorials_Default_Value = 1;
	public static int Setting_Tutorials = 1;
		
	/// <summary>
	/// Menu music is kept as an int level rather than a flag. ResetSettings restores the starting
	/// value of 50.
	/// </summary>
	private const string Setting_Menu_Music_Name = "Setting_Menu_Music_Name";
	private const int Setting_Menu_Music_Default_Value = 50;
	public static int Setting_Menu_Music = 50;

	private const string Setting_SFX_Name = "Setting_SFX_Name";
	private const int Setting_SFX_Default_Value = 1;
	public static int Setting_SFX = 1;

	private const string Setting_RADAR_Name = "Setting_RADAR_Name";
	private const int Setting_RADAR_Default_Value = 1;
	public static int Setting_RADAR = 1;

	private const string Has_Select_Country_Name = "Has_Select_Coiuntry_Name";
	private const int Has_Select_Country_Default_Value = 0;
	public static int Has_Select_Country = 0;
	
	private const string Current_Select_Which_Game_Mode_Name = "Current_Select_Which_Game_Mode_Name";
	private const int Current_Select_Which_Game_Mode_Default_Value = 0;
	public static int Current_Select_Which_Game_Mode = 0;

	private const string Quick_Play_Time_String_Name = "Quick_Play_Time_String_Name";
	private const int Quick_Play_Time_Default_Value = 0;
	public static int Quick_Play_Time = 0;

	private const string Qucik_Play_My_Team_String_Name = "Quick_Play_My_Team_String_Name";
	private const int Qucik_Play_My_Team_Default_Value = 0;
	public static int Qucik_Play_My_Team = 0;
	
	private const string Qucik_Play_Opps_Team_Number_String_Name = "Quick_Play_Opps_Team_String_Name";
	private const int Qucik_Play_Opps_Team_Number_Default_Value = 0;
	public static int Qucik_Play_Opps_Team_Number = 0;

	private const string Teams_Country_Sum_Number_String_Name = "Teams_Country_Sum_Number_String_Name";
	private const int Teams_Country_Sum_Number_Default_Value = 0;

	private const string Teams_Club_Sum_Number_String_Name = "Teams_Club_Sum_Number_String_Name";
	private const int Teams_Club_Sum_Number_Default_Value = 0;

	private const string Players_Sum_Number_String_Name = "Players_Sum_Number_String_Name";
	private const int Players_Sum_Number_Default_Value = 0;

	/// <summary>
	/// Prefixes for per-ID string records: the Read and Save methods append the ID's decimal text,
	/// so ID 12 uses the prefix followed by 12. The Read methods pass no default, so an unsaved ID
	/// returns an empty string.
	/// </summary>
	private const string Players_Initial_Datas_String_Name = "Teammates_Initial_Datas_String_Name";
	private const string Club_Players_Add_Datas_String_Name = "Club_Players_Add_Datas_String_Name";
	private const string World_Cup_Players_Add_Datas_String_Name = "World_Cup_Players_Add_Datas_String_Name";

	private const string Teams_Country_Initial_Datas_String_Name = "Teams_Country_Initial_Datas_String_Name";

	private const string Teams_Club_Initial_Datas_String_Name = "Teams_Club_Initial_Datas_String_Name";

	/// <summary>
	/// Club league state. Each array has one slot per club and is mirrored to keys built from its
	/// name plus the slot index by the matching Read and Save methods.
	/// </summary>
	private const string Club_Team_Group_Name = "Club_Team_Group_Name";
	/// <summary>
	/// Fixture order for the season. Slot 0 holds the player's club, and slots 1 onward hold the
	/// opponents in the order GetClubNextTeamNumber walks them. ClubResplitGroup fills it.
	/// </summary>
	public static int[] Club_Team_Group = new int[GameConst.ClubModeSumNumber];

	public const string Club_Mode_Score_Name = "Club_Mode_Score_Name";
	/// <summary>
	/// Points per club, indexed by club number. SortCurrentClubScore orders clubs by this first.
	/// </summary>
	public static int[] club_mode_Score = new int[GameConst.ClubModeSumNumber];

	public const string Club_Mode_Last_Ranking_Name = "Club_Mode_Last_Ranking_Name";
	/// <summary>
	/// For each club, its table position before the latest sort. SortCurrentClubScore copies the
	/// current positions here before re-sorting, so comparing the two arrays shows each club's
	/// movement.
	/// </summary>
	public static int[] club_mode_team_last_ranking = new int[GameConst.ClubModeSumNumber];

	public const string Club_Mode_Current_Ranking_Name = "Club_Mode_Current_Ranking_Name";
	/// <summary>
	/// Table order: slot p holds the club number in position p, with 0 at the top.
	/// </summary>
	public static int[] club_mode_current_ranking = new int[GameConst.ClubModeSumNumber];

	public const string Club_Mode_Team_Current_Ranking_Name = "Club_Mode_Team_Current_Ranking_Name";
	/// <summary>
	/// Inverse of club_mode_current_ranking: slot c holds the table position of club c. The two
	/// arrays must be rewritten together to stay consistent, as SortCurrentClubScore and
	/// ClearClubAllScore both do.
	/// </summary>
	public static int[] club_mode_team_current_ranking = new int[GameConst.ClubModeSumNumber];

	public const string Club_Mode_W_Name = "Club_Mode_W_Name";
	public static int[] club_mode_W = new int[GameConst.ClubModeSumNumber];

	public const string Club_Mode_D_Name = "Club_Mode_D_Name";
	public static int[] club_mode_D = new int[GameConst.ClubModeSumNumber];

	public const string Club_Mode_L_Name = "Club_Mode_L_Name";
	public static int[] club_mode_L = new int[GameConst.ClubModeSumNumber];

	public const string Club_Mode_GF_Name = "Club_Mode_GF_Name";
	public static int[] club_mode_GF = new int[GameConst.ClubModeSumNumber];
	
	public const string Club_Mode_GA_Name = "Club_Mode_GA_Name";
	public static int[] club_mode_GA = new int[GameConst.ClubModeSumNumber];

	/// <summary>
	/// Per-slot goals for the player's side. ClearWeScoreAndSetIsHome zeroes them together with the
	/// opponent goals whenever the fixtures are redrawn.
	/// </summary>
	public const string Club_We_Score_My_Name = "Club_We_Score_My_Name";
	public static int[] Club_We_Score_My = new int[GameConst.ClubModeSumNumber];

	public const string Club_We_Score_Opp_Name = "Club_We_Score_Opp_Name";
	public static int[] Club_We_Score_Opp = new int[GameConst.ClubModeSumNumber];

	public const string Club_We_Is_Home_Field_Name = "Club_We_Is_Home_Field_Name";
	/// <summary>
	/// Per-slot home or away flags, stored as 1 or 0 and drawn at random by
	/// ClearWeScoreAndSetIsHome.
	/// </summary>
	public static bool[] Club_We_Is_Home_Field = new bool[GameConst.ClubModeSumNumber];

	/// <summary>
	/// Set to 1 once ReSplitGroupWorldCup has drawn the groups, and set back to 0 by
	/// ResetWorldCupParameter. An unwritten key reads as not split.
	/// </summary>
	private const string World_Cup_Has_Split_Group_Name = "World_Cup_Has_Split_Group_Name";
	private const int World_Cup_Has_Split_Group_Default_Value = 0;

	private const string World_Cup_Scores_Name = "World_Cup_Scores_Name";
	/// <summary>
	/// Cup points per slot, zeroed whenever the groups are redrawn.
	/// </summary>
	public static int[] world_cup_scores = new int[GameConst.Group_Team_Number_One_World_Cup];

	/// <summary>
	/// Holds the cup stage as a team count. ReadWorldCupCountryCurrentProgress supplies the default
	/// 32 itself rather than through a constant.
	/// </summary>
	private const string World_Cup_Current_Progress_Name = "World_Cup_Current_Progress_Name";

	/// <summary>
	/// Count of group-stage rounds already played, expected to be 0 to 2. GetWorldCupNextTeamNumber
	/// uses it to pick the opponent inside a group of four.
	/// </summary>
	private const string World_Cup_Current_Progress_Sum_Sets_Name = "World_Cup_Current_Progress_Sum_Sets_Name";
	private const int World_Cup_Current_Progress_Sum_Sets_Default_Value = 0;

	private const string World_Cup_Group_32_Name = "World_Cup_Group_32_Name";
	/// <summary>
	/// Group-stage draw: four consecutive slots form one group, so group g occupies slots 4g to
	/// 4g+3.
	/// </summary>
	public static int[] world_cup_group_32 = new int[GameConst.Group_Team_Number_One_World_Cup];

	private const string World_Cup_Group_16_Name = "World_Cup_Group_16_Name";
	/// <summary>
	/// Later rounds list teams in pairs: slots 2k and 2k+1 meet each other, as
	/// GetWorldCupNextTeamNumber reads them.
	/// </summary>
	public static int[] world_cup_group_16 = new int[GameConst.Group_Team_Number_Half_World_Cup];

	private const string World_Cup_Group_8_Name = "World_Cup_Group_8_Name";
	public static int[] world_cup_group_8 = new int[GameConst.World_Cup_Group_Number];
	
	private const string World_Cup_Group_4_Name = "World_Cup_Group_4_Name";
	/// <summary>
	/// Sized by a literal 4 rather than a GameConst value. Its Read and Save loops use the same
	/// literal, so a size change must touch all three places.
	/// </summary>
	public static int[] world_cup_group_4 = new int[4];

	private const string World_Cup_Group_2_Name = "World_Cup_Group_2_Name";
	public static int[] world_cup_group_2 = new int[GameConst.World_Cup_Final_Number];

	private const string World_Cup_Group_1_Name = "World_Cup_Group_1_Name";
	public static int[] world_cup_group_1 = new int[GameConst.ChampionTeamNumber];	

	public const string Club_Mode_Store_Player_Number_Name = "Club_Mode_Store_Player_Number_Name";
	/// <summary>
	/// Despite its name this is a mutable static, used only as the fallback when the count key is
	/// unwritten.
	/// </summary>
	public static int Club_Mode_Store_Player_Number_Default_Value = 0;

	public const string Club_Mode_Store_Players_Name = "Club_Mode_Store_Players_Name";
	/// <summary>
	/// Fixed 1000-slot buffer. Only the first count entries are read or written, so the stored
	/// count must stay within 1000.
	/// </summary>
	public static int[] Club_Mode_Store_Players_ID = new int[1000];

	public const string Club_Mode_Buy_Player_Number_Name = "Club_Mode_Buy_Player_Number_Name";
	public static int Club_Mode_Buy_Player_Number_Default_Value = 0;

	public const string Club_Mode_Buy_Players_Name = "Club_Mode_Buy_Players_Name";
	public static int[] Club_Mode_Buy_Players = new int[1000];

	public const string My_Sum_Coins_Name = "My_Sum_Coins_Name";
	/// <summary>
	/// Starting coins when nothing has been saved. Because it is a mutable static, changing it at
	/// runtime changes what a fresh read returns.
	/// </summary>
	public static int My_Sum_Coins_Default_Value = 400;

	public const string My_Sum_Points_Name = "My_Sum_Points_Name";
	/// <summary>
	/// Starting points when nothing has been saved; like the coin default it is a mutable static.
	/// </summary>
	public static int My_Sum_Points_Default_Value = 5;

	public const string My_Buyed_Capicity_Card_Name = "My_Buyed_Capicity_Card_Name";
	/// <summary>
	/// Default card pattern used by ResetMyBuyedCapicityCard. The initializer has 18 values, which
	/// C# requires to match GameConst.List_Capacity_Top_Number. It sets 1 at the first entry of
	/// every group of three and 0 elsewhere.
	/// </summary>
	public static int[] My_Buyed_Capicity_Card_Default_Value = 
		new int[GameConst.List_Capacity_Top_Number]{1,0,0,
													1,0,0,
													1,0,0,
													1,0,0,
													1,0,0,
													1,0,0};
	/// <summary>
	/// Live copy of the card flags. ReadMyBuyedCapicityCard fills it with no default, so unwritten
	/// slots read 0 rather than the default pattern until a reset has saved it.
	/// </summary>
	public static int[] My_Buyed_Capicity_Card = new int[GameConst.List_Capacity_Top_Number];

	/// <summary>
	/// Tutorial shown flags: 1 means shown, the default 0 means not yet, and each Read method
	/// compares with 1.
	/// </summary>
	public const string Tutorial_Career_Has_Shown_Name = "Tutorial_Career_Has_Shown_Name";
	public const int Tutorial_Career_Has_Shown_Default_Value = 0;

	public const string Tutorial_TeamManagement_Has_Shown_Name = "Tutorial_TeamManagement_Has_Shown_Name";
	public const int Tutorial_TeamManagement_Has_Shown_Default_Value = 0;

	public const string Tutorial_Transfer_Has_Shown_Name = "Tutorial_Transfer_Has_Shown_Name";
	public const int Tutorial_Transfer_Has_Shown_Default_Value = 0;

	public const string Tutorial_Store_Has_Shown_Name = "Tutorial_Store_Has_Shown_Name";
	public const int Tutorial_Store_Has_Shown_Default_Value = 0;

	public const string Tutorial_Tranning_Has_Shown_Name = "Tutorial_Tranning_Has_Shown_Name";
	public const int Tutorial_Tranning_Has_Shown_Default_Value = 0;

	public const string Tutorial_Group_Has_Shown_Name = "Tutorial_Group_Has_Shown_Name";
	public const int Tutorial_Group_Has_Shown_Default_Value = 0;

	public const string Tutorial_MySquad_Has_Shown_Name = "Tutorial_MySquad_Has_Shown_Name";
	public const int Tutorial_MySquad_Has_Shown_Default_Value = 0;

	public const string Tutorial_Playing_Has_Shown_Name = "Tutorial_Playing_Has_Shown_Name";
	public const int Tutorial_Playing_Has_Shown_Default_Value = 0;

	/// <summary>
	/// These club-mode counters, and the award, limited-time and rate keys below, have no default
	/// constants; their Read methods pass literal defaults instead.
	/// </summary>
	private const string Club_Mode_Played_Sum_Number_Name = "Club_Mode_Played_Sum_Number_Name";
	private const string Club_Mode_Has_Refresh_Player_Name = "Club_Mode_Has_Refresh_Player_Name"; 
	private const string Club_Mode_Current_Can_Buy_Number_Name = "Club_Mode_Current_Can_Buy_Number_Name";
	public const string Club_Mode_Current_Can_Buy_Players_Name = "Club_Mode_Current_Can_Buy_Players_Name";
	private const string Club_Mode_Refresh_Current_Played_Number_Name = "Club_Mode_Refresh_Current_Played_Number_Name";

	private const string Award_Has_Continued_Login_Name = "Award_Has_Continuee_Login_Name";
	private const string Award_Last_Login_Time_Name = "Award_Last_Login_Time_Name";

	private const string Limited_Time_Has_Shown_Name = "Limited_Time_Has_Shown_Name";
	private const string Limited_Time_Has_Cancel_Name = "Limited_Time_Has_Cancel_Name";
	private const string Limited_Time_First_Time_Show_Time_Name = "Limited_Time_First_Time_Show_Time_Name";

	public const string Has_Played_Game_Times_For_More_Game = "Has_Played_Game_Times_For_More_Game";
	public const string Has_Touched_More_Game = "Has_Touched_More_Game";

	private const string IS_First_Time_Start_Game_For_Facking_Loading = "IS_First_Time_Start_Game_For_Facking_Loading";

	private const string IS_First_Time_Start_Game_For_EveryDay_Login = "IS_First_Time_Start_Game_For_EveryDay_Login";

	private const string Club_Mode_Played_Sum_Stage_Name = "Club_Mode_Played_Sum_Stage_Name";

	private const string Has_Shown_Rate = "Has_Shown_Rate";

	private const string Club_Mode_Calculate_AI_Add_Properties_Scores = "Club_Mode_Calculate_AI_Add_Properties_Scores";
	private const int Club_Mode_Calculate_AI_Add_Properties_Scores_Default = 0;

	private const string Club_Buyed_Player_Grades = "Club_Buyed_Player_Grades";
	private const int Club_Buyed_Player_Grades_Default = 0;

	private const string Club_Current_Lose_Or_Draw_Number = "Club_Current_Lose_Or_Draw_Number";
	/// <summary>
	/// The default of -1 lets callers tell an unwritten counter apart from a recorded zero.
	/// </summary>
	private const int Club_Current_Lose_Or_Draw_Number_Default_Value = -1;

	private const string World_Cup_Add_Capacity = "World_Cup_Add_Capacity";
	private const int World_Cup_Add_Capacity_Default_Value = 0;

	private const string Should_Show_Hints_At_Choose_Chountry = "Should_Show_Hints_At_Choose_Chountry";

	private const string Transfer_Free_Refresh_Left_Club_Number = "Transfer_Free_Refresh_Left_Club_Number";
	private const int Transfer_Free_Refresh_Left_Club_Number_Default_Value = 0;

	/// <summary>
	/// Current transfer list, mirrored over GameConst.ClubModeCanBuySumNumber keys. The separately
	/// stored count does not limit the loops that read and save it.
	/// </summary>
	public static int[] Club_Mode_Current_Can_Buy_Players = new int[GameConst.ClubModeCanBuySumNumber];

	// Property for put 

	public static void SaveIsFirstTimeStartGame( bool value )
	{
		// True writes the default 1 and false writes 0, matching ReadIsFirstTimeStartGame, which
		// reports true only for 1.
		if(value)
		{
			PlayerPrefs.SetInt( Is_First_Time_Start_Game, Is_First_Time_Start_Game_Default );
		}
		else
		{
			PlayerPrefs.SetInt( Is_First_Time_Start_Game, 0 );
		}
	}

	public static bool ReadIsFirstTimeStartGame()
	{
		// An unwritten key returns the default 1, so a fresh install counts as a first start. Any
		// stored value other than 1 reads false.
		int temp = PlayerPrefs.GetInt( Is_First_Time_Start_Game, Is_First_Time_Start_Game_Default );
		return temp == Is_First_Time_Start_Game_Default;
	}

	public static void SaveSumPlayGameTimes( int times )
	{
		// Overwrites the total with the caller's number. To increment, the caller must read the
		// current value first and add to it.
		PlayerPrefs.SetInt( Sum_Play_Game_Times, times );
	}

	public static int ReadSumPlayGameTimes()
	{
		return PlayerPrefs.GetInt( Sum_Play_Game_Times, Sum_Play_Game_Times_Default );
	}

	public static void ResetFirstTimeChooseLeagueOrWorldCupTeam()
	{
		// Afterwards both ReadIsFirstTimeChooseLeague and ReadIsFirstTimeChooseWorldCup return
		// true.
		ResetFirstTimeChooseLeagueTeam();
		ResetFirstTimeChooserWorldCupTeam();
	}

	public static void ResetFirstTimeChooseLeagueTeam()
	{
		SaveIsFirstTimeChooseLeague( true );
	}

	public static void ResetFirstTimeChooserWorldCupTeam()
	{
		SaveIsFirstTimeChooseWorldCup( true );
	}

	public static bool ReadIsFirstTimeChooseLeague()
	{
		// An unwritten key or a stored 1 reads true; anything else reads false.
		int temp = PlayerPrefs.GetInt( First_Time_Choose_League_Name, First_Time_Choose_League_Default_Value );
		return temp == First_Time_Choose_League_Default_Value;
	}

	// Careful Use This
	public static void SaveIsFirstTimeChooseLeague( bool value )
	{
		// Writing false makes ReadIsFirstTimeChooseLeague return false until a reset writes 1
		// again.
		if(value)
		{
			PlayerPrefs.SetInt( First_Time_Choose_League_Name, First_Time_Choose_League_Default_Value );
		}
		else
		{
			PlayerPrefs.SetInt( First_Time_Choose_League_Name, 0 );
		}
	}

	///////////
	
	//////////////
	public static bool ReadIsFirstTimeChooseWorldCup()
	{
		// Same rule as the league flag: an unwritten key or a stored 1 reads true.
		int temp = PlayerPrefs.GetInt( First_Time_Choose_WorldCup_Name, First_Time_Choose_WorldCup_Default_Value );
		return temp == First_Time_Choose_WorldCup_Default_Value;
	}

	// Careful Use This
	public static void SaveIsFirstTimeChooseWorldCup( bool value )
	{
		if(value)
		{
			// Writing false makes ReadIsFirstTimeChooseWorldCup return false until
			// ResetFirstTimeChooserWorldCupTeam writes 1 again.
			PlayerPrefs.SetInt( First_Time_Choose_WorldCup_Name, First_Time_Choose_WorldCup_Default_Value );
		}
		else
		{
			PlayerPrefs.SetInt( First_Time_Choose_WorldCup_Name, 0 );
		}
	}
	///////////////
	
	public static int ReadMyClubTeamNumber()
	{
		// Returns 0 when unset. ClubResplitGroup clamps out-of-range numbers to 0 before using
		// this value as an array index.
		return PlayerPrefs.GetInt( My_Club_Team_Number_String_Name, My_Club_Team_Number_Default_Value ) ;
	}

	public static void SaveMyClubTeamNumber( int value )
	{
		PlayerPrefs.SetInt( My_Club_Team_Number_String_Name, value );
	}

	public static int ReadMyCountryTeamNumber()
	{
		return PlayerPrefs.GetInt( My_Country_Team_Number_String_Name, My_Country_Team_Number_Default_Value ) ;
	}

	public static void SaveMyCountryTeamNumber( int value )
	{
		PlayerPrefs.SetInt( My_Country_Team_Number_String_Name, value );
	}

	////////////
	public static bool ReadCountryModeServe()
	{
		// An unwritten key reads true, because the default and the stored true value are both 1.
		int temp = PlayerPrefs.GetInt( Conutry_Mode_Serve_Name, Conutry_Mode_Serve_Default_Value );
		return temp == Conutry_Mode_Serve_Default_Value;
	}
	
	public static void SaveCountryModeServe( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Conutry_Mode_Serve_Name, Conutry_Mode_Serve_Default_Value );
		}
		else
		{
			PlayerPrefs.SetInt( Conutry_Mode_Serve_Name, 0 );
		}
	}
	///////
	
	///////
	public static bool ReadQuickPlayModeServe()
	{
		int temp = PlayerPrefs.GetInt( Quick_Play_Mode_Serve_Name, Quick_Play_Mode_Serve_Default_Value );
		return temp == Quick_Play_Mode_Serve_Default_Value;
	}
	
	public static void SaveQuickPlayModeServe( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Quick_Play_Mode_Serve_Name, Quick_Play_Mode_Serve_Default_Value );
		}
		else
		{
			PlayerPrefs.SetInt( Quick_Play_Mode_Serve_Name, 0 );
		}
	}
	///////
	
	///////
	public static bool ReadIsMyTeamServe()
	{
		// Which side serves. An unwritten key reads true, because the default and the true value
		// are both 1.
		int temp = PlayerPrefs.GetInt( Is_My_Team_Serve_Name, Is_My_Team_Serve_Default_Value );
		return temp == Is_My_Team_Serve_Default_Value;
	}
	
	public static void SaveIsMyTeamServe( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Is_My_Team_Serve_Name, Is_My_Team_Serve_Default_Value );
		}
		else
		{
			PlayerPrefs.SetInt( Is_My_Team_Serve_Name, 0 );
		}
	}
	///////
	
	/////////////
	public static int ReadClubOppsTeamNumber()
	{
		// Opponent club number, 0 when unset, stored without range checks.
		return PlayerPrefs.GetInt( Club_Opps_Team_Number_String_Name, Club_Opps_Team_Number_Default_Value ) ;
	}

	public static void SaveClubOppsTeamNumber( int value )
	{
		PlayerPrefs.SetInt( Club_Opps_Team_Number_String_Name, value );
	}
	/////
	
	///////////////
	public static int ReadCountryOppsTeamNumber()
	{
		return PlayerPrefs.GetInt( Country_Opps_Team_Number_String_Name, Country_Opps_Team_Number_Default_Value ) ;
	}

	public static void SaveCountryOppsTeamNumber( int value )
	{
		PlayerPrefs.SetInt( Country_Opps_Team_Number_String_Name, value );
	}

	
	/////
	
	////////////
	public static int ReadQuick_PlayerMyTeamClothesNumber()
	{
		// Kit number per mode and side, 1 when unset. Values are stored as given, without range
		// checks.
		return PlayerPrefs.GetInt( Quick_Player_My_Team_Clothes_Number_String_Name, Quick_Player_My_Team_Clothes_Number_Default ) ;
	}

	public static void SaveQuick_PlayerMyTeamClothesNumber( int value )
	{
		PlayerPrefs.SetInt( Quick_Player_My_Team_Clothes_Number_String_Name, value );
	}
	
	///////
	
	///////
	public static int ReadClubMyTeamClothesNumber()
	{
		return PlayerPrefs.GetInt( Club_My_Team_Clothes_Number_String_Name, Club_My_Team_Clothes_Number_Default ) ;
	}

	public static void SaveClubMyTeamClothesNumber( int value )
	{
		PlayerPrefs.SetInt( Club_My_Team_Clothes_Number_String_Name, value );
	}
	//////

	///////
	public static int ReadCountryMyTeamClothesNumber()
	{
		return PlayerPrefs.GetInt( Country_My_Team_Clothes_Number_String_Name, Country_My_Team_Clothes_Number_Default ) ;
	}

	public static void SaveCountryMyTeamClothesNumber( int value )
	{
		PlayerPrefs.SetInt( Country_My_Team_Clothes_Number_String_Name, value );
	}
	///////
	
	////////////
	public static int ReadQuick_PlayerOppsTeamClothesNumber()
	{
		return PlayerPrefs.GetInt( Quick_Player_Opps_Team_Clothes_Number_String_Name, Quick_Player_Opps_Team_Clothes_Number_Default ) ;
	}

	public static void SaveQuick_PlayerOppsTeamClothesNumber( int value )
	{
		PlayerPrefs.SetInt( Quick_Player_Opps_Team_Clothes_Number_String_Name, value );
	}
	///////
	
	///////
	public static int ReadClubOppsTeamClothesNumber()
	{
		return PlayerPrefs.GetInt( Club_Opps_Team_Clothes_Number_String_Name, Club_Opps_Team_Clothes_Number_Default ) ;
	}

	public static void SaveClubOppsTeamClothesNumber( int value )
	{
		PlayerPrefs.SetInt( Club_Opps_Team_Clothes_Number_String_Name, value );
	}
	/////

	///////
	public static int ReadCountryOppsTeamClothesNumber()
	{
		return PlayerPrefs.GetInt( Country_Opps_Team_Clothes_Number_String_Name, Country_Opps_Team_Clothes_Number_Default ) ;
	}

	public static void SaveCountryOppsTeamClothesNumber( int value )
	{
		PlayerPrefs.SetInt( Country_Opps_Team_Clothes_Number_String_Name, value );
	}
	///////
	
	////////////
	public static string ReadMyClubTeamCurrentData()
	{
		// Returns an empty string when unset, which callers can use to detect that no team has
		// been saved.
		return PlayerPrefs.GetString( My_Club_Team_String_Name, string.Empty ) ;
	}

	public static void SaveMyClubTeamCurrentData( string value )
	{
		PlayerPrefs.SetString( My_Club_Team_String_Name, value );
	}
	////////////
	
	///////////
	public static string ReadMyCountryTeamCurrentData()
	{
		return PlayerPrefs.GetString( My_Country_Team_String_Name, string.Empty ) ;
	}

	public static void SaveMyCountryTeamCurrentData( string value )
	{
		PlayerPrefs.SetString( My_Country_Team_String_Name, value );
	}
	//////////
	
	////////////
	public static string ReadMyQuickPlayTeamCurrentData()
	{
		return PlayerPrefs.GetString( My_QuickPlay_Team_String_Name, string.Empty ) ;
	}

	public static void SaveMyQuickPlayTeamCurrentData( string value )
	{
		PlayerPrefs.SetString( My_QuickPlay_Team_String_Name, value );
	}
	/////////

	public static int ReadSettingSystemHalfLength()
	{
		// Returns the raw half-length choice index used by ReadSettingSystemGameTime, not a time.
		return PlayerPrefs.GetInt( Setting_Half_Length_String_Name, Setting_Half_Length_Default_Value );
	}

	public static float ReadSettingSystemGameTime()
	{
		// Maps the stored choice index to a time: 0 gives 4*60 = 240, 1 gives 360, 2 gives 480, 3
		// gives 600, 4 gives 720, 5 gives 960 and 6 gives 1200.
		int temp = PlayerPrefs.GetInt( Setting_Half_Length_String_Name, Setting_Half_Length_Default_Value );
		float result = 0f;
		switch(temp)
		{
		case 0:
		{
			result = 4*60f;
			break;
		}
		case 1:
		{
			result = 6*60f;
			break;
		}
		case 2:
		{
			result = 8*60f;
			break;
		}
		case 3:
		{
			result = 10*60f;
			break;
		}
		case 4:
		{
			result = 12*60f;
			break;
		}
		case 5:
		{
			result = 16*60f;
			break;
		}
		case 6:
		{
			result = 20*60f;
			break;
		}
		// Any other stored index leaves the result at 0.
		default:
			break;
		}
		return result;
	}

	/// <summary>
	/// This also changes what ReadQuickPlayHalfLength and ReadQuickPlayGameTime return, since all
	/// of them use Setting_Half_Length_String_Name.
	/// </summary>
	public static void SaveSettingSystemHalfLength( int value )
	{
		PlayerPrefs.SetInt( Setting_Half_Length_String_Name, value );
	}

	public static int ReadQuickPlayHalfLength()
	{
		// Reads the same key as ReadSettingSystemHalfLength, so quick play and the system setting
		// share one value.
		return PlayerPrefs.GetInt( Setting_Half_Length_String_Name, Setting_Half_Length_Default_Value );
	}

	public static float ReadQuickPlayGameTime()
	{
		// Uses the same table as ReadSettingSystemGameTime, except that an unknown index falls
		// back to 240 instead of 0.
		int temp = PlayerPrefs.GetInt( Setting_Half_Length_String_Name, Setting_Half_Length_Default_Value );
		float result = 0f;
		switch(temp)
		{
		case 0:
		{
			result = 4*60f;
			break;
		}
		case 1:
		{
			result = 6*60f;
			break;
		}
		case 2:
		{
			result = 8*60f;
			break;
		}
		case 3:
		{
			result = 10*60f;
			break;
		}
		case 4:
		{
			result = 12*60f;
			break;
		}
		case 5:
		{
			result = 16*60f;
			break;
		}
		case 6:
		{
			result = 20*60f;
			break;
		}
		default:
			result = 4*60f;
			break;
		}
		return result;
	}

	public static void SaveQuickPlayGameTime( int value )
	{
		// Writes the shared half-length key, so the value replaces the system setting too. The
		// value is a choice index, not a time.
		PlayerPrefs.SetInt( Setting_Half_Length_String_Name, value );
	}

	///////
	public static int ReadSettingDifficultyLevel()
	{
		// Returns 2 when unset, the same value ResetSettings restores.
		return PlayerPrefs.GetInt( Setting_Difficulty_Level_String_Name, Setting_Difficulty_Level_Default_Value ) ;
	}

	public static void SaveSettingDifficultyLevel( int value )
	{
		PlayerPrefs.SetInt( Setting_Difficulty_Level_String_Name, value );
	}
	/////

	/////////
	public static bool ReadSettingFloatingDPad()
	{
		// Only a stored 1 reads true; the default 2 and a saved 0 both read false.
		int temp = PlayerPrefs.GetInt( Setting_Floating_D_Pad_Name, Setting_Floating_D_Pad_Default_Value ) ;
		return temp == 1;
	}

	public static void SaveSettingFloatingDPad( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Setting_Floating_D_Pad_Name, 1 );

		}
		else
		{
			PlayerPrefs.SetInt( Setting_Floating_D_Pad_Name, 0 );

		}
	}
	//////

	//////
	public static bool ReadSettingTutorials()
	{
		int temp = PlayerPrefs.GetInt( Setting_Tutorials_Name, Setting_Tutorials_Default_Value ) ;
		// TV mode overrides the stored choice and turns tutorials off without changing what is
		// saved. The PlayerPrefs read happens either way.
		if( AndroidUnityInteract.IsTVModeGame )
		{
			return false;
		}
		else
		{
			return temp == Setting_Tutorials_Default_Value;
		}
	}

	public static void SaveSettingTutorials( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Setting_Tutorials_Name, Setting_Tutorials_Default_Value );
		}
		else
		{
			PlayerPrefs.SetInt( Setting_Tutorials_Name, 0 );
		}
	}
	//////

	///
	public static int ReadSettingMenuMusic()
	{
		// Returns 50 when unset. The level is stored as given, without clamping.
		return PlayerPrefs.GetInt( Setting_Menu_Music_Name, Setting_Menu_Music_Default_Value ) ;
	}

	public static void SaveSettingMenuMusic( int value )
	{
		PlayerPrefs.SetInt( Setting_Menu_Music_Name, value );
	}
	///

	/////
	public static bool ReadSettingSFX()
	{
		// An unwritten key or a stored 1 reads true. SaveSettingSFX writes 1 or 0.
		int temp = PlayerPrefs.GetInt( Setting_SFX_Name, Setting_SFX_Default_Value );
		return temp == Setting_SFX_Default_Value;
	}

	public static void SaveSettingSFX( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Setting_SFX_Name, Setting_SFX_Default_Value );
		}
		else
		{
			PlayerPrefs.SetInt( Setting_SFX_Name, 0 );
		}
	}
	/////

	/////////
	public static bool ReadSettingRADAR()
	{
		// Same rule as SFX: an unwritten key reads true.
		int temp = PlayerPrefs.GetInt( Setting_RADAR_Name, Setting_RADAR_Default_Value ) ;
		return temp == Setting_RADAR_Default_Value;
	}
	
	public static void SaveSettingRADAR( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Setting_RADAR_Name, Setting_RADAR_Default_Value );
			
		}
		else
		{
			PlayerPrefs.SetInt( Setting_RADAR_Name, 0 );	
		}
	}
	/////

	public static bool ReadHasSelectCountry()
	{
		// Unlike the serve flags, the default here is 0, so an unwritten key reads false.
		int temp = PlayerPrefs.GetInt( Has_Select_Country_Name, Has_Select_Country_Default_Value );
		return temp == 1;
	}

	public static void SaveHasSelectCountry( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Has_Select_Country_Name, 1 );
		}
		else
		{
			PlayerPrefs.SetInt( Has_Select_Country_Name, 0 );
		}
	}

	public static void ResetSettings()
	{
		// Restores every setting to its initial value: half-length choice 0, difficulty 2,
		// floating D-pad off, tutorials, SFX and radar on, and music at 50. Half length shares its
		// key with quick play, so this also resets the quick-play time.
		SaveSettingSystemHalfLength( Setting_Half_Length_Default_Value );
		SaveSettingDifficultyLevel( Setting_Difficulty_Level_Default_Value );
		SaveSettingFloatingDPad( false );
		SaveSettingTutorials( true );
		SaveSettingMenuMusic( Setting_Menu_Music_Default_Value );
		SaveSettingSFX( true );
		SaveSettingRADAR( true );
	}
	
	// property for put end

	public static GameMode ReadCurrentSelectWhichGameMode()
	{
		// A stored 0 maps to club and 1 to country. Every other stored number, including
		// unexpected ones, returns quick play. An unwritten key reads 0, so the default mode is
		// club.
		int temp = PlayerPrefs.GetInt( Current_Select_Which_Game_Mode_Name, Current_Select_Which_Game_Mode_Default_Value );
		if( temp == 0 )
		{
			return GameMode.GM_Club;
		}
		else if( temp == 1 )
		{
			return GameMode.GM_Country;
		}
		else
		{
			return GameMode.GM_QuickPlay;
		}
	}

	/// <summary>
	/// Save the current select mode.
	/// </summary>
	/// <param name="value">Value.</param>
	public static void SaveCurrentSelectWhichGameMode( GameMode value )
	{
		// Mode values not listed in the switch keep temp at 0 and are saved as club.
		int temp = 0;

		switch(value)
		{
		case GameMode.GM_Club:
			temp = 0;
			break;
		case GameMode.GM_Country:
			temp = 1;
			break;
		case GameMode.GM_QuickPlay:
			temp = 2;
			break;
		}

		PlayerPrefs.SetInt( Current_Select_Which_Game_Mode_Name, temp );
	}

	public static int ReadQuickPlayTime()
	{
		// Returns 0 when unset. This key is separate from the shared half-length key that the
		// quick-play time methods use.
		return PlayerPrefs.GetInt( Quick_Play_Time_String_Name, Quick_Play_Time_Default_Value ) ;
	}

	public static void SaveQuickPlayTime( int value )
	{
		PlayerPrefs.SetInt( Quick_Play_Time_String_Name, value );
	}


	////////
	public static int ReadQuickPlayMyTeamNumber()
	{
		// The key text is "Quick_Play_My_Team_String_Name", spelled differently from the
		// constant's name. The default is team 0.
		return PlayerPrefs.GetInt( Qucik_Play_My_Team_String_Name, Qucik_Play_My_Team_Default_Value ) ;
	}

	public static void SaveQuickPlayMyTeamNumber( int value )
	{
		PlayerPrefs.SetInt( Qucik_Play_My_Team_String_Name, value );
	}

	////////

	///////
	public static int ReadQuickPlayOppsTeamNumber()
	{
		return PlayerPrefs.GetInt( Qucik_Play_Opps_Team_Number_String_Name, Qucik_Play_Opps_Team_Number_Default_Value ) ;
	}


	public static void SaveQucikPlayeOppsTeamNumber( int value )
	{
		// Writes the same key ReadQuickPlayOppsTeamNumber reads, so the two stay paired despite
		// their different spellings.
		PlayerPrefs.SetInt( Qucik_Play_Opps_Team_Number_String_Name, value );

	}
	/////

	//////////
	public static int ReadTeamsCountrySumNumber()
	{
		// Stored team totals. Both return 0 until a count has been saved.
		return PlayerPrefs.GetInt( Teams_Country_Sum_Number_String_Name, Teams_Country_Sum_Number_Default_Value ) ;
	}

	public static void SaveTeamsCountrySumNumber( int value )
	{
		PlayerPrefs.SetInt( Teams_Country_Sum_Number_String_Name, value );
	}

	public static int ReadTeamsClubSumNumber()
	{
		return PlayerPrefs.GetInt( Teams_Club_Sum_Number_String_Name, Teams_Club_Sum_Number_Default_Value ) ;
	}

	public static void SaveTeamsClubSumNumber( int value )
	{
		PlayerPrefs.SetInt( Teams_Club_Sum_Number_String_Name, value );
	}

	/////

	/////////
	public static int ReadPlayersSumNumber()
	{
		// Stored player total, 0 until saved.
		return PlayerPrefs.GetInt( Players_Sum_Number_String_Name, Players_Sum_Number_Default_Value ) ;

	}

	public static void SavePlayersSumNumber( int value )
	{
		PlayerPrefs.SetInt( Players_Sum_Number_String_Name, value );
	}
	/////

	//////////
	public static string ReadPlayersInitialData( int ID )
	{
		// The key is the prefix plus the ID's decimal text. No default is given, so a missing
		// record returns an empty string.
		return PlayerPrefs.GetString( Players_Initial_Datas_String_Name + ID.ToString() ) ;
	}

	public static void SavePlayersInitialData( int ID, string value )
	{
		// ID 7 is stored under the prefix followed by 7. IDs are not checked, so a negative ID
		// gives a key ending in its minus sign and digits.
		PlayerPrefs.SetString( Players_Initial_Datas_String_Name + ID.ToString(), value );
	}
	/////

	//////////
	public static string ReadClubPlayersAddData( int ID )
	{
		// Club-mode additions per player ID, keyed the same way as the initial player data but
		// under their own prefix.
		return PlayerPrefs.GetString( Club_Players_Add_Datas_String_Name + ID.ToString() ) ;
	}
	
	public static void SaveClubPlayersAddData( int ID, string value )
	{
		PlayerPrefs.SetString( Club_Players_Add_Datas_String_Name + ID.ToString(), value );
	}
	/////
	
	//////////
	public static string ReadWorldCupPlayersAddData( int ID )
	{
		// World Cup additions per player ID, kept separate from the club additions.
		return PlayerPrefs.GetString( World_Cup_Players_Add_Datas_String_Name + ID.ToString() ) ;
	}
	
	public static void SaveWorldCupPlayersAddData( int ID, string value )
	{
		PlayerPrefs.SetString( World_Cup_Players_Add_Datas_String_Name + ID.ToString(), value );
	}
	/////

	/////////
	public static string ReadTeamsCountryInitialData( int ID )
	{
		// Country team records per ID; a missing ID reads as an empty string.
		return PlayerPrefs.GetString( Teams_Country_Initial_Datas_String_Name + ID.ToString() ) ;
	}

	public static void SaveTeamsCountryInitialData( int ID, string value )
	{
		PlayerPrefs.SetString( Teams_Country_Initial_Datas_String_Name + ID.ToString(), value );
	}
	/////

	/////////
	public static string ReadTeamsClubInitialData( int ID )
	{
		// Club team records per ID, following the same prefix plus ID pattern.
		return PlayerPrefs.GetString( Teams_Club_Initial_Datas_String_Name + ID.ToString() ) ;
	}

	public static void SaveTeamsClubInitialData( int ID, string value )
	{
		PlayerPrefs.SetString( Teams_Club_Initial_Datas_String_Name + ID.ToString(), value );
	}
	/////




	//////
	public static void ReadClubTeamGroup()
	{
		// Fills the fixture list from per-slot keys. A missing slot reads 0, so before the first
		// draw every slot holds club 0.
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			Club_Team_Group[i] = PlayerPrefs.GetInt( Club_Team_Group_Name + i.ToString(), 0 );
		}
	}

	public static void SaveClubTeamGroup()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			// Writes every slot, one key per index, from the in-memory array.
			PlayerPrefs.SetInt( Club_Team_Group_Name + i.ToString(), GameData.Club_Team_Group[i] );
		}
	}

	public static void ClearClubAllScoreAndResplitGroup()
	{
		// Order matters. ClubResplitGroup draws the fixtures and resets home/away and per-fixture
		// goals. ClearClubAllScore then resets the table. The played counters are zeroed last, so
		// GetClubNextTeamNumber starts again at fixture slot 1.
		ClubResplitGroup();
		ClearClubAllScore();

		SaveClubModePlayedSumNumber( 0 );
		SaveClubModeRefreshCurrentPlayedNumber( 0 );
	}

	public static void ClubResplitGroup()
	{
		// The player's club is forced into range because it is used as an index into randomArr. An
		// invalid number falls back to club 0.
		int myClubTeamNumber = ReadMyClubTeamNumber();
		if( (myClubTeamNumber < 0) || (myClubTeamNumber >= GameConst.ClubModeSumNumber) )
		{
			myClubTeamNumber = 0;
		}

		// randomArr starts as the identity 0..N-1 and serves as the pool of clubs still to be
		// placed.
		int [] randomArr = new int[GameConst.ClubModeSumNumber];
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			randomArr[i] = i;
		}

		// Slot 0 is reserved for the player's club. Copying randomArr[0] into its old index
		// removes that club from the pool, since the loop below never reads index 0. For example,
		// with 4 clubs and club 2 as the player's, the pool becomes [0,1,0,3] and indexes 1 to 3
		// hold clubs 1, 0 and 3.
		Club_Team_Group[0] = myClubTeamNumber;
		randomArr[myClubTeamNumber] = randomArr[0];

		// This is a Fisher–Yates shuffle over indexes 1..N-1. Random.Range with int bounds
		// excludes the upper bound, so nextNumber falls in [i, N). The chosen club is placed, and
		// the unused club at i moves into the vacated index. Continuing the example, picks 3, 2
		// and 3 give the fixture list [2,3,0,1].
		for(int i = 1; i < GameConst.ClubModeSumNumber; i ++)
		{
			int nextNumber = Random.Range( i, GameConst.ClubModeSumNumber);
			Club_Team_Group[i] = randomArr[nextNumber];
			randomArr[nextNumber] = randomArr[i];
		}

		// Each new draw also redraws home/away and clears per-fixture goals; those are saved
		// inside ClearWeScoreAndSetIsHome. The fixture list itself is saved last.
		ClearWeScoreAndSetIsHome();

		SaveClubTeamGroup();
	}

	public static void ClearClubAllScore()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			// Rankings reset to the identity, so club c starts in position c in both the order and
			// its inverse.
			club_mode_team_last_ranking[i] = i;
		}

		SaveClubModeLastRanking();

		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_current_ranking[i] = i;
		}

		SaveClubModeCurrentRanking();

		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_team_current_ranking[i] = i;
		}

		SaveClubModeTeamCurrentRanking();

		// Points, wins, draws, losses and goals are zeroed in memory, then each array is saved.
		// Changing an array without calling its Save leaves PlayerPrefs holding the old values.
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_Score[i] = 0;
			club_mode_W[i] = 0;
			club_mode_D[i] = 0;
			club_mode_L[i] = 0;
			club_mode_GF[i] = 0;
			club_mode_GA[i] = 0;
		}

		SaveClubModeScore();
		SaveClubModeW();
		SaveClubModeD();
		SaveClubModeL();
		SaveClubModeGF();
		SaveClubModeGA();
	}

	public static int GetClubNextTeamNumber()
	{
		int resultTeamNumber = 0;
		// The played count cycles through the opponents in slots 1..Group_Team_Number_Sum-1 of the
		// fixture list, skipping slot 0, which holds the player's club. With a sum of 8, played
		// counts 0 to 6 give slots 1 to 7, and a count of 7 wraps back to slot 1.
		int playedSumNumber = ReadClubModePlayedSumNumber();

		int resultIndex = playedSumNumber % (GameConst.Group_Team_Number_Sum - 1);

		// Reloads the fixture list from PlayerPrefs before indexing, so any unsaved in-memory
		// changes to Club_Team_Group are replaced here.
		ReadClubTeamGroup();

		resultTeamNumber = Club_Team_Group[resultIndex + 1];

		return resultTeamNumber;
	}

	public static void SortCurrentClubScore()
	{
		// All inputs are read fresh from PlayerPrefs. Callers must save the score and goal arrays
		// before calling, or their in-memory changes are overwritten.
		ReadClubModeTeamCurrentRanking();
		ReadClubModeCurrentRanking();
		ReadClubModeLastRanking();
		ReadClubModeScore();
		ReadClubModeGF();
		ReadClubModeGA();

		// Each club's previous position is kept as the last ranking and saved before the new
		// positions are computed.
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_team_last_ranking[i] = club_mode_team_current_ranking[i];
		}
		SaveClubModeLastRanking();

		// Works on copies: list holds points, list2 club numbers, list3 goals for and list4 goals
		// against. They are swapped together so each index always describes one club.
		int l = -1;
		int[] list = new int[GameConst.ClubModeSumNumber];
		int[] list2 = new int[GameConst.ClubModeSumNumber];
		int[] list3 = new int[GameConst.ClubModeSumNumber];
		int[] list4 = new int[GameConst.ClubModeSumNumber];

		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			list[i] = club_mode_Score[i];
			list2[i] = i;
			list3[i] = club_mode_GF[i];
			list4[i] = club_mode_GA[i];
		}

		// Selection sort, highest first. A later club wins when it has more points, or equal
		// points and a better goal difference (GF minus GA). When points and difference are both
		// equal, the candidate already held stays. For example, points [6,3,6] with differences
		// +1, 0 and +3 put club 2 first, then club 0, then club 1.
		for (int i = 0; i < GameConst.ClubModeSumNumber; i ++) 
		{
			l = i;
			for (int j = i + 1; j < GameConst.ClubModeSumNumber; j ++) 
			{
				if (list[l] < list[j]) 
				{
					l = j;
				} 
				else if (list[l] == list[j] && (list3[l] - list4[l]) < (list3[j] - list4[j])) 
				{
					l = j;
				}
			}
			if (l != i) 
			{
				int k = list[i];
				list[i] = list[l];
				list[l] = k;
				k = list3[i];
				list3[i] = list3[l];
				list3[l] = k;
				k = list4[i];
				list4[i] = list4[l];
				list4[l] = k;
				k = list2[i];
				list2[i] = list2[l];
				list2[l] = k;
			}
			// Position i is final after each outer pass, so it is recorded at once; the example
			// gives club_mode_current_ranking [2,0,1].
			club_mode_current_ranking[i] = list2[i];
		}

		// Builds the inverse. For the order [2,0,1], club 2 gets position 0, club 0 position 1 and
		// club 1 position 2, so club_mode_team_current_ranking becomes [1,2,0].
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_team_current_ranking[ club_mode_current_ranking[i] ] = i;
		}

		// Only the two current rankings are saved here; the last ranking was saved before sorting.
		SaveClubModeTeamCurrentRanking();
		SaveClubModeCurrentRanking();
	}

	public static int GetWorldCupNextTeamNumber( int leftTeamNumber )
	{
		// Finds the opponent of leftTeamNumber at the stored cup stage. Progress_1,
		// Progress_GameOver and any other value fall through to return 0.
		switch(ReadWorldCupCountryCurrentProgress())
		{
		case WorldCupProgress.Progress_32:
		{

			// Group stage: the stored slot list and the count of played rounds decide the pairing
			// within the team's group of four.
			ReadWorldCupCountryGroup32();

			int currentProgressSumSets = ReadWorldCupCurrentProgressSumSets();
			// An out-of-range round count is only logged; the lookup still runs with that value.
			if(currentProgressSumSets >= 3 || currentProgressSumSets < 0)
			{
				Debug.LogError( "ReadWorldCupCurrentProgressSumSets is out range!" );
			}

			int currentProgressLeft = 0;
			// Finds the team's slot. If the team is absent, currentProgressLeft stays 0 and the
			// first group is used.
			for(int i = 0; i < GameConst.Group_Team_Number_One_World_Cup; i ++)
			{
				if(world_cup_group_32[i] == leftTeamNumber)
				{
					currentProgressLeft = i;
					break;
				}
			}

			// Checks whether the team sits in slots base to base+sets of its group, where base is
			// its slot rounded down to a multiple of 4 and sets is the number of rounds played.
			bool isInLeadingSlots = false;
			for(int i = currentProgressLeft / 4 * 4; i <= currentProgressLeft / 4 * 4 + currentProgressSumSets; i ++)
			{
				if(world_cup_group_32[i] == leftTeamNumber)
				{
					isInLeadingSlots = true;
				}
			}


			// Teams in that leading run get slot base+sets+1, and the others get slot base+sets.
			// With base 8 and one round played, a team in slot 8 or 9 is paired with slot 10, and
			// a team in slot 10 or 11 with slot 9.
			if(isInLeadingSlots)
			{
				return world_cup_group_32[ currentProgressLeft / 4 * 4 + currentProgressSumSets + 1 ];
			}
			else
			{
				return world_cup_group_32[ currentProgressLeft / 4 * 4 + currentProgressSumSets ];
			}
		}
		case WorldCupProgress.Progress_16:
		{
			ReadWorldCupCountryGroup16();

			// Segment
			int currentProgressLeft = 0;
			// Knockout rounds pair neighbours: an even slot p meets p+1 and an odd slot meets p-1,
			// because p/2*2 rounds down to the even slot of the pair. Slot 5, for example, gives
			// 4. A missing team defaults to slot 0 and gets slot 1.
			for(int i = 0; i < GameConst.Group_Team_Number_Half_World_Cup; i ++)
			{
				if(world_cup_group_16[i] == leftTeamNumber)
				{
					currentProgressLeft = i;
					break;
				}
			}

			if(currentProgressLeft % 2 == 0)
			{
				return world_cup_group_16[ currentProgressLeft / 2 * 2 + 1 ];
			}
			else
			{
				return world_cup_group_16[ currentProgressLeft / 2 * 2 ];
			}
		}
		case WorldCupProgress.Progress_8:
		{
			ReadWorldCupCountryGroup8();
			
			// Segment
			int currentProgressLeft = 0;
			// Quarter-finals use the same neighbour pairing over the World_Cup_Group_Number slots.
			for(int i = 0; i < GameConst.World_Cup_Group_Number; i ++)
			{
				if(world_cup_group_8[i] == leftTeamNumber)
				{
					currentProgressLeft = i;
					break;
				}
			}
			
			if(currentProgressLeft % 2 == 0)
			{
				return world_cup_group_8[ currentProgressLeft / 2 * 2 + 1 ];
			}
			else
			{
				return world_cup_group_8[ currentProgressLeft / 2 * 2 ];
			}
		}
		case WorldCupProgress.Progress_4:
		{
			ReadWorldCupCountryGroup4();

			// Segment
			int currentProgressLeft = 0;
			// Semi-finals use the same neighbour pairing over four slots.
			for(int i = 0; i < 4; i ++)
			{
				if(world_cup_group_4[i] == leftTeamNumber)
				{
					currentProgressLeft = i;
					break;
				}
			}
			
			if(currentProgressLeft % 2 == 0)
			{
				return world_cup_group_4[ currentProgressLeft / 2 * 2 + 1 ];
			}
			else
			{
				return world_cup_group_4[ currentProgressLeft / 2 * 2 ];
			}
		}
		case WorldCupProgress.Progress_2:
		{
			ReadWorldCupCountryGroup2();

			// The final has two slots. Any team other than the one in slot 0, including a team not
			// in the final, is given slot 0.
			if(leftTeamNumber == world_cup_group_2[0])
			{
				return world_cup_group_2[1];
			}
			else
			{
				return world_cup_group_2[0];
			}
		}
		default:
			break;
		}
		return 0;
	}

	public static void ClearWeScoreAndSetIsHome()
	{
		// Clears the per-slot goals and saves them, then draws home or away for each slot.
		for(int i = 0; i < GameConst.Group_Team_Number_Sum; i ++)
		{
			Club_We_Score_My[i] = 0;
			Club_We_Score_Opp[i] = 0;
		}

		SaveClubWeScoreMy();
		SaveClubWeScoreOpp();

		// The first slot is home when a float from Random.Range(0,1) exceeds 0.5, which happens
		// about half the time.
		Club_We_Is_Home_Field[0] = Random.Range( 0F, 1F ) > 0.5F;
		for(int i = 1; i < GameConst.Group_Team_Number_Sum; i ++)
		{
			// After an away slot the next is home with a chance of about 0.65 (draw above 0.35).
			// After a home slot the chance is about 0.35 (draw above 0.65). Either way,
			// consecutive slots switch sides about 65 percent of the time.
			if(!Club_We_Is_Home_Field[i-1])
			{
				Club_We_Is_Home_Field[i] = Random.Range( 0F, 1F ) > 0.35F;
			}
			else
			{
				Club_We_Is_Home_Field[i] = Random.Range( 0F, 1F ) > 0.65F;
			}
		}

		SaveClubWeIsHomeField();
	}

	public static void ReadClubModeScore()
	{
		// Each club-table array follows this pattern: Read replaces every slot from its prefixed
		// key, with missing keys giving 0, and Save writes every slot back. An array change
		// persists only after its Save runs.
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_Score[i] = PlayerPrefs.GetInt( Club_Mode_Score_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveClubModeScore()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_Score_Name + i.ToString(), GameData.club_mode_Score[i] );
		}
	}
	////

	////
	public static void ReadClubModeLastRanking()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			// Missing keys read 0 for every club, unlike the identity order written by
			// ClearClubAllScore. Before the first clear, every club therefore appears at position
			// 0.
			club_mode_team_last_ranking[i] = PlayerPrefs.GetInt( Club_Mode_Last_Ranking_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveClubModeLastRanking()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_Last_Ranking_Name + i.ToString(), GameData.club_mode_team_last_ranking[i] );
		}
	}
	////
	
	////
	public static void ReadClubModeCurrentRanking()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			// Missing keys give club 0 in every position until ClearClubAllScore or
			// SortCurrentClubScore has saved an order.
			club_mode_current_ranking[i] = PlayerPrefs.GetInt( Club_Mode_Current_Ranking_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveClubModeCurrentRanking()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_Current_Ranking_Name + i.ToString(), GameData.club_mode_current_ranking[i] );
		}
	}
	////

	public static void ReadClubModeTeamCurrentRanking()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_team_current_ranking[i] = PlayerPrefs.GetInt( Club_Mode_Team_Current_Ranking_Name + i.ToString(), 0 );
		}
	}
		
	public static void SaveClubModeTeamCurrentRanking()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_Team_Current_Ranking_Name + i.ToString(), GameData.club_mode_team_current_ranking[i] );
		}
	}
	////

	////
	public static void ReadClubModeW()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			// Wins, draws and losses per club follow the same per-slot key pattern as the points.
			club_mode_W[i] = PlayerPrefs.GetInt( Club_Mode_W_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveClubModeW()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_W_Name + i.ToString(), GameData.club_mode_W[i] );
		}
	}
	////
	
	////
	public static void ReadClubModeD()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_D[i] = PlayerPrefs.GetInt( Club_Mode_D_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveClubModeD()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_D_Name + i.ToString(), GameData.club_mode_D[i] );
		}
	}
	////
	
	////
	public static void ReadClubModeL()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_L[i] = PlayerPrefs.GetInt( Club_Mode_L_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveClubModeL()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_L_Name + i.ToString(), GameData.club_mode_L[i] );
		}
	}
	////
	
	////
	public static void ReadClubModeGF()
	{	
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			// Goals for and against are the inputs to the goal-difference tie-break in
			// SortCurrentClubScore.
			club_mode_GF[i] = PlayerPrefs.GetInt( Club_Mode_GF_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveClubModeGF()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_GF_Name + i.ToString(), GameData.club_mode_GF[i] );
		}
	}
	////
	
	////
	public static void ReadClubModeGA()
	{
		
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			club_mode_GA[i] = PlayerPrefs.GetInt( Club_Mode_GA_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveClubModeGA()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_GA_Name + i.ToString(), GameData.club_mode_GA[i] );
		}
	}

	////////
	public static void ReadClubWeScoreMy()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			// Per-slot goals for the player's side, 0 when unwritten.
			Club_We_Score_My[i] = PlayerPrefs.GetInt( Club_We_Score_My_Name + i.ToString(), 0 );
		}
	}

	public static void SaveClubWeScoreMy()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_We_Score_My_Name + i.ToString(), Club_We_Score_My[i] );
		}
	}
	////////


	//////
	public static void ReadClubWeScoreOpp()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			Club_We_Score_Opp[i] = PlayerPrefs.GetInt( Club_We_Score_Opp_Name + i.ToString(), 0 );
		}	
	}
	
	public static void SaveClubWeScoreOpp()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_We_Score_Opp_Name + i.ToString(), Club_We_Score_Opp[i] );
		}
	}
	///// 

	////
	public static void ReadClubWeIsHomeField()
	{
		int temp = 0;
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			// Any nonzero stored value reads as home.
			temp = PlayerPrefs.GetInt( Club_We_Is_Home_Field_Name + i.ToString(), 0 );
			if( temp == 0 )
			{
				Club_We_Is_Home_Field[i] = false;
			}
			else 
			{
				Club_We_Is_Home_Field[i] = true;
			}
		}
	}
	
	public static void SaveClubWeIsHomeField()
	{
		for(int i = 0; i < GameConst.ClubModeSumNumber; i ++)
		{
			// Home is stored as 1 and away as 0, the form ReadClubWeIsHomeField expects.
			if( !Club_We_Is_Home_Field[i] )
			{
				PlayerPrefs.SetInt( Club_We_Is_Home_Field_Name + i.ToString(), 0 );
			}
			else 
			{
				PlayerPrefs.SetInt( Club_We_Is_Home_Field_Name + i.ToString(), 1 );
			}
		}
	}
	////


	public static void ResetWorldCupParameter()
	{	
		// Only clears the split flag. The groups, scores and progress stay stored until
		// ReSplitGroupWorldCup overwrites them.
		SaveWorldCupHasSplitGroup( false );
	}

	//////////
	public static void ReSplitGroupWorldCup()
	{
		// Clear Scores
		for(int i = 0; i < GameConst.Group_Team_Number_Sum; i ++)
		{
			// A new draw restarts the cup: points are cleared, the round count goes back to 0, and
			// the stage returns to the group of 32.
			world_cup_scores[i] = 0;
		}
		SaveWorldCupCountryScores();

		// Reset Current_Progress
		SaveWorldCupCurrentProgressSumSets( 0 );
		SaveWorldCupCountryCurrentProgress( WorldCupProgress.Progress_32 );

		// Resplit Group
		int[,] randomArrInit = new int[4,GameConst.World_Cup_Group_Number];
		// Works on a copy of GameParam.WorldCupResplitGroup, so the swaps below change only the
		// copy.
		for(int i = 0; i < 4; i ++)
		{
			for(int j = 0; j < GameConst.World_Cup_Group_Number; j ++)
			{
				randomArrInit[i,j] = GameParam.WorldCupResplitGroup[i,j];
			}
		}

		// Shuffles each of the four rows on its own, one Fisher–Yates step per column. For group i
		// and row j, a column from i to World_Cup_Group_Number-1 is swapped into column i. Group i
		// then receives one team from each row in slots 4i to 4i+3, so row j's pick always lands
		// in position j of its group.
		for(int i = 0; i < GameConst.World_Cup_Group_Number; i ++)
		{
			for(int j = 0; j < 4; j ++)
			{
				int index2=Random.Range(i,(GameConst.World_Cup_Group_Number));
				int temp=0;
				if(index2!=i){
					temp=randomArrInit[j,i];
					randomArrInit[j,i]=randomArrInit[j,index2];
					randomArrInit[j,index2]=temp;
				}

				world_cup_group_32[i*4 + j] = randomArrInit[j,i];
			}
		}

		// The groups are saved before the split flag is set, so the flag reads true only after a
		// full group list has been written.
		SaveWorldCupCountryGroup32();

		SaveWorldCupHasSplitGroup( true );
	}
	////////

	////
	public static bool ReadWorldCupHasSplitGroup()
	{
		int temp = PlayerPrefs.GetInt( World_Cup_Has_Split_Group_Name, World_Cup_Has_Split_Group_Default_Value );
		// Only a stored 1 counts as split; an unwritten key reads false.
		return temp == 1;
	}

	// Careful Use This
	public static void SaveWorldCupHasSplitGroup( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( World_Cup_Has_Split_Group_Name, 1 );
		}
		else
		{
			PlayerPrefs.SetInt( World_Cup_Has_Split_Group_Name, 0 );
		}
	}
	////

	////
	public static void ReadWorldCupCountryScores()
	{
		for(int i = 0; i < GameConst.Group_Team_Number_Sum; i ++)
		{
			// Cup points per slot; missing keys read 0.
			world_cup_scores[i] = PlayerPrefs.GetInt( World_Cup_Scores_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveWorldCupCountryScores()
	{
		for(int i = 0; i < GameConst.Group_Team_Number_Sum; i ++)
		{
			PlayerPrefs.SetInt( World_Cup_Scores_Name + i.ToString(), world_cup_scores[i] );
		}
	}	
	////

	////
	public static WorldCupProgress ReadWorldCupCountryCurrentProgress()
	{
		// The stage is stored as its team count, and an unwritten key reads 32, the group stage.
		// Any value outside 32, 16, 8, 4, 2 and 1, including the -1 written for game over, reads
		// as Progress_GameOver.
		int temp = PlayerPrefs.GetInt( World_Cup_Current_Progress_Name, 32 );
		if(temp == 32)
		{
			return WorldCupProgress.Progress_32;
		}
		else if(temp == 16)
		{
			return WorldCupProgress.Progress_16;
		}
		else if(temp == 8)
		{
			return WorldCupProgress.Progress_8;
		}
		else if(temp == 4)
		{
			return WorldCupProgress.Progress_4;
		}
		else if(temp == 2)
		{
			return WorldCupProgress.Progress_2;
		}
		else if(temp == 1)
		{
			return WorldCupProgress.Progress_1;
		}
		else
		{
			return WorldCupProgress.Progress_GameOver;
		}
	}

	public static void SaveWorldCupCountryCurrentProgress( WorldCupProgress currentProgress )
	{
		// Every enum value is listed in the switch. The initial 32 applies only to values outside
		// the enum.
		int temp = 32;

		switch(currentProgress)
		{
		case WorldCupProgress.Progress_32:
			temp = 32;
			break;
		case WorldCupProgress.Progress_16:
			temp = 16;
			break;
		case WorldCupProgress.Progress_8:
			temp = 8;
			break;
		case WorldCupProgress.Progress_4:
			temp = 4;
			break;
		case WorldCupProgress.Progress_2:
			temp = 2;
			break;
		case WorldCupProgress.Progress_1:
			temp = 1;
			break;
		case WorldCupProgress.Progress_GameOver:
			temp = -1;
			break;
		}

		PlayerPrefs.SetInt( World_Cup_Current_Progress_Name, temp );
	}
	////

	/////
	public static int ReadWorldCupCurrentProgressSumSets()
	{
		// Returns 0 when unset, the value ReSplitGroupWorldCup writes for a new draw.
		return PlayerPrefs.GetInt( World_Cup_Current_Progress_Sum_Sets_Name, World_Cup_Current_Progress_Sum_Sets_Default_Value );
	}
	
	public static void SaveWorldCupCurrentProgressSumSets( int value )
	{
		PlayerPrefs.SetInt( World_Cup_Current_Progress_Sum_Sets_Name, value );
	}
	////

	////
	public static void ReadWorldCupCountryGroup32()
	{
		for(int i = 0; i < GameConst.Group_Team_Number_One_World_Cup; i ++)
		{
			// Group-stage slots; missing keys read team 0.
			world_cup_group_32[i] = PlayerPrefs.GetInt( World_Cup_Group_32_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveWorldCupCountryGroup32()
	{
		for(int i = 0; i < GameConst.Group_Team_Number_One_World_Cup; i ++)
		{
			PlayerPrefs.SetInt( World_Cup_Group_32_Name + i.ToString(), world_cup_group_32[i] );
		}
	}
	////

	////
	public static void ReadWorldCupCountryGroup16()
	{
		for(int i = 0; i < GameConst.Group_Team_Number_Half_World_Cup; i ++)
		{
			// Round-of-16 slots, read in the pairs GetWorldCupNextTeamNumber expects.
			world_cup_group_16[i] = PlayerPrefs.GetInt( World_Cup_Group_16_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveWorldCupCountryGroup16()
	{
		for(int i = 0; i < GameConst.Group_Team_Number_Half_World_Cup; i ++)
		{
			PlayerPrefs.SetInt( World_Cup_Group_16_Name + i.ToString(), world_cup_group_16[i] );
		}
	}
	////
	
	////
	public static void ReadWorldCupCountryGroup8()
	{
		for(int i = 0; i < GameConst.World_Cup_Group_Number; i ++)
		{
			world_cup_group_8[i] = PlayerPrefs.GetInt( World_Cup_Group_8_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveWorldCupCountryGroup8()
	{
		for(int i = 0; i < GameConst.World_Cup_Group_Number; i ++)
		{
			PlayerPrefs.SetInt( World_Cup_Group_8_Name + i.ToString(), world_cup_group_8[i] );
		}
	}
	////
	
	////
	public static void ReadWorldCupCountryGroup4()
	{
		for(int i = 0; i < 4; i ++)
		{
			// Uses the literal 4 to match the world_cup_group_4 array size.
			world_cup_group_4[i] = PlayerPrefs.GetInt( World_Cup_Group_4_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveWorldCupCountryGroup4()
	{
		for(int i = 0; i < 4; i ++)
		{
			PlayerPrefs.SetInt( World_Cup_Group_4_Name + i.ToString(), world_cup_group_4[i] );
		}
	}
	////
	
	////
	public static void ReadWorldCupCountryGroup2()
	{
		for(int i = 0; i < GameConst.World_Cup_Final_Number; i ++)
		{
			// The two finalists; missing keys read team 0.
			world_cup_group_2[i] = PlayerPrefs.GetInt( World_Cup_Group_2_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveWorldCupCountryGroup2()
	{
		for(int i = 0; i < GameConst.World_Cup_Final_Number; i ++)
		{
			PlayerPrefs.SetInt( World_Cup_Group_2_Name + i.ToString(), world_cup_group_2[i] );
		}
	}
	////
	
	////
	public static void ReadWorldCupCountryGroup1()
	{
		for(int i = 0; i < GameConst.ChampionTeamNumber; i ++)
		{
			// Champion slots, sized by GameConst.ChampionTeamNumber.
			world_cup_group_1[i] = PlayerPrefs.GetInt( World_Cup_Group_1_Name + i.ToString(), 0 );
		}
	}
	
	public static void SaveWorldCupCountryGroup1()
	{
		for(int i = 0; i < GameConst.ChampionTeamNumber; i ++)
		{
			PlayerPrefs.SetInt( World_Cup_Group_1_Name + i.ToString(), world_cup_group_1[i] );
		}
	}	
	////








	///////
	public static int ReadClubModeStorePlayerNumber()
	{
		// Returns 0 when unset, through the mutable default field.
		return PlayerPrefs.GetInt( Club_Mode_Store_Player_Number_Name, Club_Mode_Store_Player_Number_Default_Value );
	}
	
	public static void SaveClubModeStorePlayerNumber( int value )
	{
		PlayerPrefs.SetInt( Club_Mode_Store_Player_Number_Name, value );
	}
	////
	////
	public static void ReadClubModeStorePlayers()
	{
		// Reads the count first and loads only that many IDs. Each ID's key is the count key's
		// text followed by the index. No default is given, so a missing ID reads 0, and slots
		// beyond the count keep whatever the array held.
		int sumNumber = ReadClubModeStorePlayerNumber();
		for(int i = 0; i < sumNumber; i ++)
		{
			Club_Mode_Store_Players_ID[i] = PlayerPrefs.GetInt( Club_Mode_Store_Player_Number_Name + i.ToString() );
		}
	}
	
	public static void SaveClubModeStorePlayers()
	{
		// Writes as many IDs as the stored count. SaveClubModeStorePlayerNumber must run first
		// when the list grows, or the new entries are not saved.
		int sumNumber = ReadClubModeStorePlayerNumber();
		for(int i = 0; i < sumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_Store_Player_Number_Name + i.ToString(), Club_Mode_Store_Players_ID[i] );
		}
	}
	////

	///////
	public static int ReadClubModeBuyPlayerNumber()
	{
		return PlayerPrefs.GetInt( Club_Mode_Buy_Player_Number_Name, Club_Mode_Buy_Player_Number_Default_Value );
	}
	
	public static void SaveClubModeBuyPlayerNumber( int value )
	{
		PlayerPrefs.SetInt( Club_Mode_Buy_Player_Number_Name, value );
	}
	////
	////
	public static void ReadClubModeBuyPlayers()
	{
		// Same scheme as the store list: the stored count limits the loop, and each key is the
		// count key's text plus the index.
		int sumNumber = ReadClubModeBuyPlayerNumber();
		for(int i = 0; i < sumNumber; i ++)
		{
			Club_Mode_Buy_Players[i] = PlayerPrefs.GetInt( Club_Mode_Buy_Player_Number_Name + i.ToString() );
		}
	}
	
	public static void SaveClubModeBuyPlayers()
	{
		// The count must be saved before this is called, for the same reason as in
		// SaveClubModeStorePlayers.
		int sumNumber = ReadClubModeBuyPlayerNumber();
		for(int i = 0; i < sumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_Buy_Player_Number_Name + i.ToString(), Club_Mode_Buy_Players[i] );
		}
	}
	////

	////
	public static int ReadMySumCoins()
	{
		// A fresh install reads 400 coins through My_Sum_Coins_Default_Value.
		return PlayerPrefs.GetInt( My_Sum_Coins_Name, My_Sum_Coins_Default_Value );
	}
	
	public static void SaveMySumCoins( int value )
	{
		PlayerPrefs.SetInt( My_Sum_Coins_Name, value );
	}
	////

	////
	public static int ReadMySumPoints()
	{
		// A fresh install reads 5 points through My_Sum_Points_Default_Value.
		return PlayerPrefs.GetInt( My_Sum_Points_Name, My_Sum_Points_Default_Value );
	}
	
	public static void SaveMySumPoints( int value )
	{
		PlayerPrefs.SetInt( My_Sum_Points_Name, value );
	}
	////

	////
	public static void ReadMyBuyedCapicityCard()
	{
		for(int i = 0; i < GameConst.List_Capacity_Top_Number; i ++)
		{
			// No default is passed, so unwritten slots read 0.
			My_Buyed_Capicity_Card[i] = PlayerPrefs.GetInt( My_Buyed_Capicity_Card_Name + i.ToString() );
		}
	}
	
	public static void SaveMyBuyedCapicityCard()
	{
		for(int i = 0; i < GameConst.List_Capacity_Top_Number; i ++)
		{
			PlayerPrefs.SetInt( My_Buyed_Capicity_Card_Name + i.ToString(), My_Buyed_Capicity_Card[i] );
		}
	}

	public static void ResetMyBuyedCapicityCard()
	{
		// Copies the 18-value default pattern into the live array and saves it. This is how the
		// default card pattern gets into PlayerPrefs.
		for(int i = 0; i < GameConst.List_Capacity_Top_Number; i ++)
		{
			My_Buyed_Capicity_Card[i] = My_Buyed_Capicity_Card_Default_Value[i];
		}
		SaveMyBuyedCapicityCard();
	}
	////

	////
	
	////carrer tutorial
	public static bool ReadTutorialCareerHasShown()
	{
		// Only a stored 1 reads as shown; an unwritten key reads the default 0.
		int temp = PlayerPrefs.GetInt(Tutorial_Career_Has_Shown_Name, Tutorial_Career_Has_Shown_Default_Value);
		return (temp == 1);
	}
	
	public static void SaveTutorialCareerHasShown(bool HasShown)
	{
		// Writes 1 or 0. The tutorial pairs below repeat this pattern, each with its own key.
		int temp = 0;
		if(HasShown)
		{
			temp = 1;
		}
		else
		{
			temp = 0;
		}
		PlayerPrefs.SetInt(Tutorial_Career_Has_Shown_Name, temp);
	}
	
	////  squad tutorial
	public static bool ReadTutorialTeamManagementHasShown()
	{
		int temp = PlayerPrefs.GetInt(Tutorial_TeamManagement_Has_Shown_Name, Tutorial_TeamManagement_Has_Shown_Default_Value);
		return (temp == 1);
	}
	
	public static void SaveTutorialTeamManagementHasShown(bool HasShown)
	{
		int temp = 0;
		if(HasShown)
		{
			temp = 1;
		}
		else
		{
			temp = 0;
		}
		PlayerPrefs.SetInt(Tutorial_TeamManagement_Has_Shown_Name, temp);
	}

	////transfer tutorial
	public static bool ReadTutorialTransferHasShown()
	{
		int temp = PlayerPrefs.GetInt(Tutorial_Transfer_Has_Shown_Name, Tutorial_Transfer_Has_Shown_Default_Value);
		return (temp == 1);
	}
	
	public static void SaveTutorialTransferHasShown(bool HasShown)
	{
		int temp = 0;
		if(HasShown)
		{
			temp = 1;
		}
		else
		{
			temp = 0;
		}
		PlayerPrefs.SetInt(Tutorial_Transfer_Has_Shown_Name, temp);
	}
	
	////  store tutorial
	public static bool ReadTutorialStoreHasShown()
	{
		int temp = PlayerPrefs.GetInt(Tutorial_Store_Has_Shown_Name, Tutorial_Store_Has_Shown_Default_Value);
		return (temp == 1);
	}
	
	public static void SaveTutorialStoreHasShown(bool HasShown)
	{
		int temp = 0;
		if(HasShown)
		{
			temp = 1;
		}
		else
		{
			temp = 0;
		}
		PlayerPrefs.SetInt(Tutorial_Store_Has_Shown_Name, temp);
	}

	////tranning tutorial
	public static bool ReadTutorialTranningHasShown()
	{
		int temp = PlayerPrefs.GetInt(Tutorial_Tranning_Has_Shown_Name, Tutorial_Tranning_Has_Shown_Default_Value);
		return (temp == 1);
	}
	
	public static void SaveTutorialTranningHasShown(bool HasShown)
	{
		int temp = 0;
		if(HasShown)
		{
			temp = 1;
		}
		else
		{
			temp = 0;
		}
		PlayerPrefs.SetInt(Tutorial_Tranning_Has_Shown_Name, temp);
	}

	////group tutorial
	public static bool ReadTutorialGroupHasShown()
	{
		int temp = PlayerPrefs.GetInt(Tutorial_Group_Has_Shown_Name, Tutorial_Group_Has_Shown_Default_Value);
		return (temp == 1);
	}
	
	public static void SaveTutorialGroupHasShown(bool HasShown)
	{
		int temp = 0;
		if(HasShown)
		{
			temp = 1;
		}
		else
		{
			temp = 0;
		}
		PlayerPrefs.SetInt(Tutorial_Group_Has_Shown_Name, temp);
	}

	////mysquad tutorial
	public static bool ReadTutorialMySquadHasShown()
	{
		int temp = PlayerPrefs.GetInt(Tutorial_MySquad_Has_Shown_Name, Tutorial_MySquad_Has_Shown_Default_Value);
		return (temp == 1);
	}
	
	public static void SaveTutorialMySquadHasShown(bool HasShown)
	{
		int temp = 0;
		if(HasShown)
		{
			temp = 1;
		}
		else
		{
			temp = 0;
		}
		PlayerPrefs.SetInt(Tutorial_MySquad_Has_Shown_Name, temp);
	}
	
	////playing tutorial
	public static bool ReadTutorialPlayingHasShown()
	{
		int temp = PlayerPrefs.GetInt(Tutorial_Playing_Has_Shown_Name, Tutorial_Playing_Has_Shown_Default_Value);
		return (temp == 1);
	}
	
	public static void SaveTutorialPlayingHasShown(bool HasShown)
	{
		int temp = 0;
		if(HasShown)
		{
			temp = 1;
		}
		else
		{
			temp = 0;
		}
		PlayerPrefs.SetInt(Tutorial_Playing_Has_Shown_Name, temp);
	}

	////

	////
	public static int ReadClubModePlayedSumNumber()
	{
		// Matches played this season. GetClubNextTeamNumber derives the next opponent from it, and
		// ClearClubAllScoreAndResplitGroup resets it to 0.
		return PlayerPrefs.GetInt( Club_Mode_Played_Sum_Number_Name, 0 );
	}
	
	public static void SaveClubModePlayedSumNumber( int value )
	{
		PlayerPrefs.SetInt( Club_Mode_Played_Sum_Number_Name, value );
	}
	////

	////
	public static bool ReadClubModeHasRefreshedPlayer()
	{
		// Only a stored 1 reads true; an unwritten key reads false.
		int temp = PlayerPrefs.GetInt( Club_Mode_Has_Refresh_Player_Name, 0 );
		return temp == 1;
	}

	// Careful Use This
	public static void SaveClubModeHasRefreshedPlayer( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Club_Mode_Has_Refresh_Player_Name, 1 );
		}
		else
		{
			PlayerPrefs.SetInt( Club_Mode_Has_Refresh_Player_Name, 0 );
		}
	}
	////

	////
	public static int ReadClubModeCurrentCanBuyNumber()
	{
		// Stored count, 0 when unset. The transfer list loops do not use it.
		return PlayerPrefs.GetInt( Club_Mode_Current_Can_Buy_Number_Name, 0 );
	}
	
	public static void SaveClubModeCurrentCanBuyNumber( int value )
	{
		PlayerPrefs.SetInt( Club_Mode_Current_Can_Buy_Number_Name, value );
	}
	////
	
	////
	public static void ReadClubModeCurrentCanBuyPlayers()
	{
		// Always loads all ClubModeCanBuySumNumber slots, whatever the stored count; missing slots
		// read 0.
		for(int i = 0; i < GameConst.ClubModeCanBuySumNumber; i ++)
		{
			Club_Mode_Current_Can_Buy_Players[i] = PlayerPrefs.GetInt( Club_Mode_Current_Can_Buy_Players_Name + i.ToString() );
		}
	}
	
	public static void SaveClubModeCurrentCanBuyPlayers()
	{
		for(int i = 0; i < GameConst.ClubModeCanBuySumNumber; i ++)
		{
			PlayerPrefs.SetInt( Club_Mode_Current_Can_Buy_Players_Name + i.ToString(), Club_Mode_Current_Can_Buy_Players[i] );
		}
	}
	////

	////
	public static int ReadClubModeRefreshCurrentPlayedNumber()
	{
		// Reset to 0 by ClearClubAllScoreAndResplitGroup together with the played count.
		return PlayerPrefs.GetInt( Club_Mode_Refresh_Current_Played_Number_Name, 0 );
	}
	
	public static void SaveClubModeRefreshCurrentPlayedNumber( int value )
	{
		PlayerPrefs.SetInt( Club_Mode_Refresh_Current_Played_Number_Name, value );
	}
	////

	////
	public static int ReadAwardHasContinuedLogin()
	{
		// Login count, 0 when unset, stored as given.
		return PlayerPrefs.GetInt( Award_Has_Continued_Login_Name, 0 );
	}

	public static void SaveAwardHasContinuedLogin( int value )
	{
		PlayerPrefs.SetInt( Award_Has_Continued_Login_Name, value );
	}
	////

	////
	public static long ReadAwardLastLoginTime()
	{
		// PlayerPrefs has no long type, so the time is kept as decimal text. An unwritten key
		// reads 0, and text that fails to parse also gives 0, because TryParse sets its out value
		// to 0 on failure.
		string temp = PlayerPrefs.GetString( Award_Last_Login_Time_Name, string.Empty );
		long result = 0L;
		if(temp == string.Empty)
		{
			result = 0L;
		}
		else
		{
			long.TryParse( temp, out result );
		}
		return result;
	}
	
	public static void SaveAwardLastLoginTime( long value )
	{
		// Stored with long.ToString, the decimal form ReadAwardLastLoginTime parses back.
		PlayerPrefs.SetString( Award_Last_Login_Time_Name, value.ToString() );
	}
	////

	////
	public static bool ReadLimitedTimeHasShown()
	{
		// Only a stored 1 reads true; an unwritten key reads false.
		int temp = PlayerPrefs.GetInt( Limited_Time_Has_Shown_Name, 0 );
		return temp == 1;
	}
	
	public static void SaveLimitedTimeHasShown( bool value )
	{
		if( value )
		{
			PlayerPrefs.SetInt( Limited_Time_Has_Shown_Name, 1 );
		}
		else
		{
			PlayerPrefs.SetInt( Limited_Time_Has_Shown_Name, 0 );
		}
	}
	////
	
	
	////
	public static bool ReadLimitedTimeHasCancel()
	{
		// Same 1 or 0 rule as the shown flag, false when unwritten.
		int temp = PlayerPrefs.GetInt( Limited_Time_Has_Cancel_Name, 0 );
		return temp == 1;
	}

	public static void SaveLimitedTimeHasCancel( bool value )
	{
		if( value )
		{
			PlayerPrefs.SetInt( Limited_Time_Has_Cancel_Name, 1 );
		}
		else
		{
			PlayerPrefs.SetInt( Limited_Time_Has_Cancel_Name, 0 );
		}
	}
	////

	////
	public static string ReadLimitedTimeFirstTimeShowTime()
	{
		// Returns the stored text as given, or an empty string when unset.
		return PlayerPrefs.GetString( Limited_Time_First_Time_Show_Time_Name, string.Empty );
	}
	
	public static void SaveLimitedTimeFirstTimeShowTime( string value )
	{
		PlayerPrefs.SetString( Limited_Time_First_Time_Show_Time_Name, value );
	}
	////

	////
	public static int ReadHasPlayedGameTimesForMoreGame()
	{
		// Counter stored as given, 0 when unset.
		return PlayerPrefs.GetInt( Has_Played_Game_Times_For_More_Game, 0 );
	}

	public static void SaveHasPlayedGameTimesForMoreGame( int value )
	{
		PlayerPrefs.SetInt( Has_Played_Game_Times_For_More_Game, value );
	}
	////

	////
	public static bool ReadHasTouchedMoreGame()
	{
		// Only a stored 1 reads true.
		int temp = PlayerPrefs.GetInt( Has_Touched_More_Game, 0 );
		return temp == 1;
	}

	public static void SaveHasTouchedMoreGame( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Has_Touched_More_Game, 1 );
		}
		else
		{
			PlayerPrefs.SetInt( Has_Touched_More_Game, 0 );
		}
	}
	////

	////
	public static bool ReadIsFirstTimeStartGameForFackingLoading()
	{
		// The default here is 1, so an unwritten key reads true, unlike the flags above whose
		// default is 0.
		int temp = PlayerPrefs.GetInt( IS_First_Time_Start_Game_For_Facking_Loading, 1 );
		return temp == 1;
	}
	
	public static void SaveIsFirstTimeStartGameForFackingLoading( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( IS_First_Time_Start_Game_For_Facking_Loading, 1 );
		}
		else
		{
			PlayerPrefs.SetInt( IS_First_Time_Start_Game_For_Facking_Loading, 0 );
		}
	}
	////

	////
	public static bool ReadIsFirstTimeStartGameForEveryDayLogin()
	{
		// Also defaults to 1, so it reads true until false is saved.
		int temp = PlayerPrefs.GetInt( IS_First_Time_Start_Game_For_EveryDay_Login, 1 );
		return temp == 1;
	}
	
	public static void SaveIsFirstTimeStartGameForEveryDayLogin( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( IS_First_Time_Start_Game_For_EveryDay_Login, 1 );
		}
		else
		{
			PlayerPrefs.SetInt( IS_First_Time_Start_Game_For_EveryDay_Login, 0 );
		}
	}
	////

	////
	public static int ReadClubModePlayedStage()
	{
		// Stage counter, 0 when unset.
		return PlayerPrefs.GetInt( Club_Mode_Played_Sum_Stage_Name, 0 );
	}
	
	public static void SaveClubModePlayedStage( int value )
	{
		PlayerPrefs.SetInt( Club_Mode_Played_Sum_Stage_Name, value );
	}
	////

	////
	public static bool readHasShowRate()
	{
		// Only a stored 1 reads as shown; an unwritten key reads false.
		int temp = PlayerPrefs.GetInt(Has_Shown_Rate,0);
		return (temp == 1);
	}
	
	public static void saveHasShowRate(bool value)
	{
		if(value)
		{
			PlayerPrefs.SetInt(Has_Shown_Rate,1);
		}
		else
		{
			PlayerPrefs.SetInt(Has_Shown_Rate,0);
		}
	}

	////

	////
	public static void SaveClubModeCalculateAIAddPropertiesScores( int times )
	{
		// Stores the count as given; the Read method returns 0 when unset.
		PlayerPrefs.SetInt( Club_Mode_Calculate_AI_Add_Properties_Scores, times );
	}

	public static int ReadClubModeCalculateAIAddPropertiesScores()
	{
		return PlayerPrefs.GetInt( Club_Mode_Calculate_AI_Add_Properties_Scores, Club_Mode_Calculate_AI_Add_Properties_Scores_Default );
	}
	////

	////
	public static void SaveClubBuyedPlayerGrades( int number )
	{
		PlayerPrefs.SetInt( Club_Buyed_Player_Grades, number );
	}

	public static int ReadClubBuyedPlayerGrades()
	{
		return PlayerPrefs.GetInt( Club_Buyed_Player_Grades, Club_Buyed_Player_Grades_Default );
	}

	public static void SetClubBuyedPlayerGrades( int grade )
	{
		// Adds a weight for the grade to the stored total: grade 0 adds 1, 1 adds 4, 2 adds 10, 3
		// adds 25 and 4 adds 50. Any other grade adds 0 but still rewrites the same total. From a
		// total of 0, grade 0 then grade 3 leaves 26.
		int temp = 0;
		switch(grade)
		{
		case 0:
			temp = 1;
			break;
		case 1:
			temp = 4;
			break;
		case 2:
			temp = 10;
			break;
		case 3:
			temp = 25;
			break;
		case 4:
			temp = 50;
			break;
		}
		SaveClubBuyedPlayerGrades( ReadClubBuyedPlayerGrades() + temp );
	}
	////

	////
	public static void SaveClubCurrentLoseOrDrawNumber( int number )
	{
		PlayerPrefs.SetInt( Club_Current_Lose_Or_Draw_Number, number );
	}

	public static int ReadClubCurrentLoseOrDrawNumber()
	{
		// Returns -1 until a value has been saved.
		return PlayerPrefs.GetInt( Club_Current_Lose_Or_Draw_Number, Club_Current_Lose_Or_Draw_Number_Default_Value );
	}
	////

	////
	public static void SaveWorldCupAddCapacity( int number )
	{
		PlayerPrefs.SetInt( World_Cup_Add_Capacity, number );
	}

	public static int ReadWorldCupAddCapacity()
	{
		// Returns 0 when unset and stores the number as given.
		return PlayerPrefs.GetInt( World_Cup_Add_Capacity, World_Cup_Add_Capacity_Default_Value );
	}
	////

	////
	public static bool ReadShouldShowHintsAtChooseChountry()
	{
		// Defaults to 0, so hints read false until SaveShouldShowHintsAtChooseChountry(true) runs.
		int temp = PlayerPrefs.GetInt( Should_Show_Hints_At_Choose_Chountry, 0 );
		return temp == 1;
	}

	public static void SaveShouldShowHintsAtChooseChountry( bool value )
	{
		if(value)
		{
			PlayerPrefs.SetInt( Should_Show_Hints_At_Choose_Chountry, 1 );
		}
		else
		{
			PlayerPrefs.SetInt( Should_Show_Hints_At_Choose_Chountry, 0 );
		}
	}
	////

	////
	public static int ReadTransferFreeRefreshLeftClubNumber()
	{
		// Returns 0 when unset; the value is stored as given, with no range check.
		return PlayerPrefs.GetInt( Transfer_Free_Refresh_Left_Club_Number, Transfer_Free_Refresh_Left_Club_Number_Default_Value );
	}

	public static void SaveTransferFreeRefreshLeftClubNumber( int value )
	{
		PlayerPrefs.SetInt( Transfer_Free_Refresh_Left_Club_Number, value );
	}
	////
}
