using UnityEngine;

/// <summary>
/// Full-time screen: the final score and the match statistics; Next goes on to the earnings.
/// Its statics do the bookkeeping of a finished match, whether played to the end (true) or given
/// up (false, the score counting as it stands): the league table, the World Cup groups and
/// brackets, and the coins and points earned. The human's team is the blue one.
/// </summary>
public class UI_GameOver : MonoInstance<UI_GameOver>, UIBase
{
	public GUIText text_leftTeamName;
	public GUIText text_rightTeamName;
	public GUIText text_TeamScore;
	public GUIText text_leftShootInTarget;
	public GUIText text_rightShootInTarget;
	public GUIText text_leftPossession;
	public GUIText text_rightPossession;
	public GUIText text_leftFouls;
	public GUIText text_rightFouls;
	public GUIText text_leftCorners;
	public GUIText text_rightCorners;
	public GUIText text_leftOffsides;
	public GUIText text_rightOffsides;
	
	public MyButton bt_Next;
	
	public UI_GameOver_MIRIZO uiGameOverMIRIZO;
	
	private bool bt_Enable = true;
	
	// A league season has 31 rounds; AI matches end 0 to 3 goals a side.
	private const int ClubRoundNumber = 31;
	private const int AIMaxGoals = 4;
	
	public void Show(UI_GameOver_Creator _uiParent)
	{
		gameObject.SetActiveRecursively(true);
		
		GoalScoresController score = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController;
		text_leftTeamName.text = score.BlueTeamName;
		text_rightTeamName.text = score.RedTeamName;
		text_TeamScore.text = score.BlueTeamScores.ToString() + " - " + score.RedTeamSocers.ToString();
		text_leftShootInTarget.text = score.BlueShootInTarget.ToString();
		text_rightShootInTarget.text = score.RedShootInTarget.ToString();
		// Possession is shown in percent; a match with no possession time shows 50 each.
		float possessionTime = score.BluePossessionTime + score.RedPossessionTime;
		int bluePossession = possessionTime > 0 ? Mathf.FloorToInt(100 * score.BluePossessionTime / possessionTime + 0.5f) : 50;
		text_leftPossession.text = bluePossession.ToString() + "%";
		text_rightPossession.text = (100 - bluePossession).ToString() + "%";
		text_leftFouls.text = score.BlueFouls.ToString();
		text_rightFouls.text = score.RedFouls.ToString();
		text_leftCorners.text = score.BlueCorners.ToString();
		text_rightCorners.text = score.RedCorners.ToString();
		text_leftOffsides.text = score.BlueOffsides.ToString();
		text_rightOffsides.text = score.RedOffsides.ToString();
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGameOverMIRIZO.CreateButtonRelative();
		}
		else
		{
			uiGameOverMIRIZO.SetGameobjectActive(false);
		}
	}
	
	void Update()
	{
		if (!bt_Enable) return;
		
		if (AndroidUnityInteract.IsTVModeGame)
		{
			uiGameOverMIRIZO.MyUpdate();
		}
		
		if (bt_Next.isClick)
		{
			bt_Next.isClick = false;
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_Hide_GameOver, UI_Manage_Message.UMM_NULL);
			UI_Manage.GetInstance().HandleMessage(UI_Manage_Message.UMM_NULL, UI_Manage_Message.UMM_Show_GameCoins);
		}
	}
	
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}
	
	public void EnableButtons()
	{
		bt_Enable = true;
		bt_Next.buttonState = ButtonState.Normal;
	}
	
	public void DisableButtons()
	{
		bt_Enable = false;
		bt_Next.buttonState = ButtonState.Disable;
	}
	
	public bool IsShowing()
	{
		return gameObject.active;
	}
	
	/// <summary>
	/// Records a league match the caller has already counted in the played number: my result for
	/// the round, both clubs' records, the round's other fifteen matches, then the sorted table.
	/// The first match of a new season clears the last season's table first. It also keeps the
	/// counters the next matches read: the AI's strength follows my goal difference, the free
	/// transfer refresh comes one match nearer, and matches without a win are counted.
	/// </summary>
	public static void CalClubScores(bool isFullTime)
	{
		GoalScoresController score = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController;
		int playedNumber = GameData.ReadClubModePlayedSumNumber();
		int round = (playedNumber - 1) % ClubRoundNumber;
		
		GameData.ReadClubTeamGroup();
		GameData.ReadClubModeScore();
		GameData.ReadClubModeW();
		GameData.ReadClubModeD();
		GameData.ReadClubModeL();
		GameData.ReadClubModeGF();
		GameData.ReadClubModeGA();
		GameData.ReadClubWeScoreMy();
		GameData.ReadClubWeScoreOpp();
		if (round == 0 && playedNumber > 1)
		{
			GameData.ClearClubAllScore();
		}
		
		GameData.Club_We_Score_My[round + 1] = score.BlueTeamScores;
		GameData.Club_We_Score_Opp[round + 1] = score.RedTeamSocers;
		AddClubResult(GameData.Club_Team_Group[0], GameData.Club_Team_Group[round + 1], score.BlueTeamScores, score.RedTeamSocers);
		// My club keeps slot 0 and meets slot round+1; the other slots pair around a circle, so
		// every club meets every other once a season.
		for (int k = 1; k < (ClubRoundNumber + 1) / 2; k++)
		{
			int home = GameData.Club_Team_Group[(round + k) % ClubRoundNumber + 1];
			int away = GameData.Club_Team_Group[(round - k + ClubRoundNumber) % ClubRoundNumber + 1];
			AddClubResult(home, away, Random.Range(0, AIMaxGoals), Random.Range(0, AIMaxGoals));
		}
		
		GameData.SaveClubWeScoreMy();
		GameData.SaveClubWeScoreOpp();
		GameData.SaveClubModeScore();
		GameData.SaveClubModeW();
		GameData.SaveClubModeD();
		GameData.SaveClubModeL();
		GameData.SaveClubModeGF();
		GameData.SaveClubModeGA();
		GameData.SortCurrentClubScore();
		
		int goalDifference = score.BlueTeamScores - score.RedTeamSocers;
		GameData.SaveClubModeCalculateAIAddPropertiesScores(Mathf.Max(0, GameData.ReadClubModeCalculateAIAddPropertiesScores() + goalDifference));
		
		int freeRefreshLeft = GameData.ReadTransferFreeRefreshLeftClubNumber();
		if (freeRefreshLeft > 0)
		{
			GameData.SaveTransferFreeRefreshLeftClubNumber(freeRefreshLeft - 1);
		}
		
		if (goalDifference > 0)
		{
			GameData.SaveClubCurrentLoseOrDrawNumber(0);
		}
		else
		{
			GameData.SaveClubCurrentLoseOrDrawNumber(Mathf.Max(0, GameData.ReadClubCurrentLoseOrDrawNumber()) + 1);
		}
	}
	
	private static void AddClubResult(int team, int opps, int goals, int oppsGoals)
	{
		GameData.club_mode_GF[team] += goals;
		GameData.club_mode_GA[team] += oppsGoals;
		GameData.club_mode_GF[opps] += oppsGoals;
		GameData.club_mode_GA[opps] += goals;
		if (goals > oppsGoals)
		{
			GameData.club_mode_W[team]++;
			GameData.club_mode_L[opps]++;
			GameData.club_mode_Score[team] += 3;
		}
		else if (goals == oppsGoals)
		{
			GameData.club_mode_D[team]++;
			GameData.club_mode_D[opps]++;
			GameData.club_mode_Score[team] += 1;
			GameData.club_mode_Score[opps] += 1;
		}
		else
		{
			GameData.club_mode_L[team]++;
			GameData.club_mode_W[opps]++;
			GameData.club_mode_Score[opps] += 3;
		}
	}
	
	/// <summary>
	/// Records a World Cup match and moves the cup on. In the group stage every group plays its
	/// set of two matches; after the third set each group's top two go into the round of 16. A
	/// knockout round fills the next bracket. A lost knockout, or a group stage I do not survive,
	/// ends the cup (Progress_GameOver); winning the final makes me champion (Progress_1) and
	/// makes the next cup harder. An ended cup asks at the next country choice whether to keep
	/// the trained players.
	/// </summary>
	public static void CalWorldCupScores(bool isFullTime)
	{
		GoalScoresController score = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController;
		int myTeam = GameData.ReadMyCountryTeamNumber();
		
		// A knockout draw played to the end was settled on penalties; given up, it is lost.
		bool isMyWin = score.BlueTeamScores > score.RedTeamSocers
			|| (score.BlueTeamScores == score.RedTeamSocers && isFullTime && score.BluePenaltyGoalRight > score.RedPenaltyGoalRight);
		
		WorldCupProgress progress = GameData.ReadWorldCupCountryCurrentProgress();
		WorldCupProgress nextProgress = progress;
		switch (progress)
		{
		case WorldCupProgress.Progress_32:
			nextProgress = CalWorldCupGroupStage(myTeam, score.BlueTeamScores, score.RedTeamSocers);
			break;
		case WorldCupProgress.Progress_16:
			GameData.ReadWorldCupCountryGroup16();
			PlayKnockoutRound(GameData.world_cup_group_16, GameData.world_cup_group_8, myTeam, isMyWin);
			GameData.SaveWorldCupCountryGroup8();
			nextProgress = isMyWin ? WorldCupProgress.Progress_8 : WorldCupProgress.Progress_GameOver;
			break;
		case WorldCupProgress.Progress_8:
			GameData.ReadWorldCupCountryGroup8();
			PlayKnockoutRound(GameData.world_cup_group_8, GameData.world_cup_group_4, myTeam, isMyWin);
			GameData.SaveWorldCupCountryGroup4();
			nextProgress = isMyWin ? WorldCupProgress.Progress_4 : WorldCupProgress.Progress_GameOver;
			break;
		case WorldCupProgress.Progress_4:
			GameData.ReadWorldCupCountryGroup4();
			PlayKnockoutRound(GameData.world_cup_group_4, GameData.world_cup_group_2, myTeam, isMyWin);
			GameData.SaveWorldCupCountryGroup2();
			nextProgress = isMyWin ? WorldCupProgress.Progress_2 : WorldCupProgress.Progress_GameOver;
			break;
		case WorldCupProgress.Progress_2:
			GameData.ReadWorldCupCountryGroup2();
			PlayKnockoutRound(GameData.world_cup_group_2, GameData.world_cup_group_1, myTeam, isMyWin);
			GameData.SaveWorldCupCountryGroup1();
			nextProgress = isMyWin ? WorldCupProgress.Progress_1 : WorldCupProgress.Progress_GameOver;
			break;
		}
		GameData.SaveWorldCupCountryCurrentProgress(nextProgress);
		
		if (nextProgress == WorldCupProgress.Progress_1)
		{
			GameData.SaveWorldCupAddCapacity(GameData.ReadWorldCupAddCapacity() + 2);
		}
		if (nextProgress == WorldCupProgress.Progress_1 || nextProgress == WorldCupProgress.Progress_GameOver)
		{
			GameData.SaveShouldShowHintsAtChooseChountry(true);
		}
	}
	
	/// <summary>
	/// Plays one set of group matches and gives the progress that follows it. In each group the
	/// teams meet as GameData.GetWorldCupNextTeamNumber pairs them (in my group from my slot, in
	/// the others from the first slot), and the two teams left meet each other.
	/// </summary>
	private static WorldCupProgress CalWorldCupGroupStage(int myTeam, int myGoals, int oppsGoals)
	{
		GameData.ReadWorldCupCountryGroup32();
		GameData.ReadWorldCupCountryScores();
		int sets = GameData.ReadWorldCupCurrentProgressSumSets();
		
		int mySlot = 0;
		for (int i = 0; i < GameConst.Group_Team_Number_One_World_Cup; i++)
		{
			if (GameData.world_cup_group_32[i] == myTeam)
			{
				mySlot = i;
			}
		}
		
		for (int group = 0; group < GameConst.World_Cup_Group_Number; group++)
		{
			int groupStart = group * 4;
			bool isMyGroup = (group == mySlot / 4);
			int first = isMyGroup ? mySlot - groupStart : 0;
			int second = (first <= sets) ? sets + 1 : sets;
			int third = -1;
			int fourth = -1;
			for (int i = 0; i < 4; i++)
			{
				if (i != first && i != second)
				{
					if (third < 0) third = i;
					else fourth = i;
				}
			}
			
			if (isMyGroup)
			{
				AddWorldCupResult(GameData.world_cup_group_32[groupStart + first], GameData.world_cup_group_32[groupStart + second], myGoals, oppsGoals);
			}
			else
			{
				AddWorldCupResult(GameData.world_cup_group_32[groupStart + first], GameData.world_cup_group_32[groupStart + second], Random.Range(0, AIMaxGoals), Random.Range(0, AIMaxGoals));
			}
			AddWorldCupResult(GameData.world_cup_group_32[groupStart + third], GameData.world_cup_group_32[groupStart + fourth], Random.Range(0, AIMaxGoals), Random.Range(0, AIMaxGoals));
		}
		GameData.SaveWorldCupCountryScores();
		
		sets++;
		if (sets < 3)
		{
			GameData.SaveWorldCupCurrentProgressSumSets(sets);
			return WorldCupProgress.Progress_32;
		}
		
		// Groups pair off for the round of 16: each winner meets the other group's runner-up.
		bool isMeIn = false;
		for (int group = 0; group < GameConst.World_Cup_Group_Number; group += 2)
		{
			int winner1, runnerUp1, winner2, runnerUp2;
			GroupTopTwo(group * 4, out winner1, out runnerUp1);
			GroupTopTwo(group * 4 + 4, out winner2, out runnerUp2);
			GameData.world_cup_group_16[group * 2] = winner1;
			GameData.world_cup_group_16[group * 2 + 1] = runnerUp2;
			GameData.world_cup_group_16[group * 2 + 2] = winner2;
			GameData.world_cup_group_16[group * 2 + 3] = runnerUp1;
			isMeIn = isMeIn || myTeam == winner1 || myTeam == runnerUp1 || myTeam == winner2 || myTeam == runnerUp2;
		}
		GameData.SaveWorldCupCountryGroup16();
		return isMeIn ? WorldCupProgress.Progress_16 : WorldCupProgress.Progress_GameOver;
	}
	
	private static void AddWorldCupResult(int team, int opps, int goals, int oppsGoals)
	{
		if (goals > oppsGoals)
		{
			GameData.world_cup_scores[team] += 3;
		}
		else if (goals == oppsGoals)
		{
			GameData.world_cup_scores[team] += 1;
			GameData.world_cup_scores[opps] += 1;
		}
		else
		{
			GameData.world_cup_scores[opps] += 3;
		}
	}
	
	/// <summary>
	/// The group's two teams with the most points. As in the group table, a tie goes to the team
	/// in the lower slot.
	/// </summary>
	private static void GroupTopTwo(int groupStart, out int winner, out int runnerUp)
	{
		winner = -1;
		runnerUp = -1;
		for (int i = groupStart; i < groupStart + 4; i++)
		{
			int team = GameData.world_cup_group_32[i];
			if (winner < 0 || GameData.world_cup_scores[team] > GameData.world_cup_scores[winner])
			{
				runnerUp = winner;
				winner = team;
			}
			else if (runnerUp < 0 || GameData.world_cup_scores[team] > GameData.world_cup_scores[runnerUp])
			{
				runnerUp = team;
			}
		}
	}
	
	/// <summary>
	/// Slots 2i and 2i+1 meet and the winner takes slot i of the next round. My match goes by
	/// its result, the others by lot.
	/// </summary>
	private static void PlayKnockoutRound(int[] teams, int[] winners, int myTeam, bool isMyWin)
	{
		for (int i = 0; i < winners.Length; i++)
		{
			int team1 = teams[2 * i];
			int team2 = teams[2 * i + 1];
			if (team1 == myTeam || team2 == myTeam)
			{
				int opps = (team1 == myTeam) ? team2 : team1;
				winners[i] = isMyWin ? myTeam : opps;
			}
			else
			{
				winners[i] = (Random.Range(0, 2) == 0) ? team1 : team2;
			}
		}
	}
	
	/// <summary>
	/// Pays the match: coins and points by my result, doubled for a match played to the end.
	/// coins and points are what the result earns, lastCoins and lastPoints what is paid.
	/// </summary>
	public static void CalGameCoins(bool isFullTime, ref int coins, ref int points, ref int lastCoins, ref int lastPoints)
	{
		GoalScoresController score = SoccerPitch.GetInstance().m_dSoccerPitchData.m_pScoreController;
		if (score.BlueTeamScores > score.RedTeamSocers)
		{
			coins = 100;
			points = 1;
		}
		else if (score.BlueTeamScores == score.RedTeamSocers)
		{
			coins = 50;
			points = 0;
		}
		else
		{
			coins = 20;
			points = 0;
		}
		int rate = isFullTime ? 2 : 1;
		lastCoins = coins * rate;
		lastPoints = points * rate;
		GameData.SaveMySumCoins(GameData.ReadMySumCoins() + lastCoins);
		GameData.SaveMySumPoints(GameData.ReadMySumPoints() + lastPoints);
	}
}
