/*
 * Checks the bookkeeping in UI_GameOver's static methods against the saved game, without playing a
 * match. SetMatchResult puts a SoccerPitch in the scene whose score controller holds the given
 * goals, blue being the human's side, and each method reads that score. The tests cover the league
 * table after one round, the World Cup through its group stage and two knockouts, and the coins
 * and points paid per result.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The bookkeeping of a finished match: league table, World Cup, coins.</summary>
public class UI_GameOverTests : GameTest
{
    // The match's score as the pitch keeps it at full time; the human's team is blue.
    private static void SetMatchResult(int blueGoals, int redGoals)
    {
        // An existing pitch is reused. It gets fresh data each time, so no earlier score or state
        // carries over between calls.
        SoccerPitch pitch = SoccerPitch.GetInstance() ?? new GameObject("SoccerPitch").AddComponent<SoccerPitch>();
        pitch.m_dSoccerPitchData = new SoccerPitchData();
        pitch.m_dSoccerPitchData.m_pScoreController = new GoalScoresController(0, "Blue", blueGoals, 1, "Red", redGoals);
    }

    [Fact]
    public void ALeagueMatchRecordsMyResultPlaysTheRoundAndSortsTheTable()
    {
        GameData.SaveMyClubTeamNumber(5);
        // Scores are cleared and the groups split again before the opponent is read, so
        // Club_Team_Group reflects the new split.
        GameData.ClearClubAllScoreAndResplitGroup();
        GameData.ReadClubTeamGroup();
        int opponent = GameData.Club_Team_Group[1];
        SetMatchResult(2, 1);

        // As the callers do: the match is counted, then scored.
        GameData.SaveClubModePlayedSumNumber(GameData.ReadClubModePlayedSumNumber() + 1);
        UI_GameOver.CalClubScores(true);

        // The per-match arrays are read at index 1, which is the played count saved just before
        // the scoring.
        Assert.Equal(1, GameData.ReadClubModePlayedSumNumber());
        GameData.ReadClubWeScoreMy();
        GameData.ReadClubWeScoreOpp();
        Assert.Equal(2, GameData.Club_We_Score_My[1]);
        Assert.Equal(1, GameData.Club_We_Score_Opp[1]);
        GameData.ReadClubModeScore();
        GameData.ReadClubModeW();
        GameData.ReadClubModeD();
        GameData.ReadClubModeL();
        // The 2–1 win gives club 5 three points and the opponent none.
        Assert.Equal(3, GameData.club_mode_Score[5]);
        Assert.Equal(0, GameData.club_mode_Score[opponent]);
        // Every club played once this round.
        Assert.All(Enumerable.Range(0, 32), t => Assert.Equal(1, GameData.club_mode_W[t] + GameData.club_mode_D[t] + GameData.club_mode_L[t]));
        // current_ranking maps a position to a team, and team_current_ranking maps a team back to
        // its position. The loop checks that the two maps are inverses and that points never rise
        // going down the table.
        GameData.ReadClubModeCurrentRanking();
        GameData.ReadClubModeTeamCurrentRanking();
        for (int pos = 0; pos < 32; pos++)
        {
            int team = GameData.club_mode_current_ranking[pos];
            Assert.Equal(pos, GameData.club_mode_team_current_ranking[team]);
            if (pos > 0)
                Assert.True(GameData.club_mode_Score[GameData.club_mode_current_ranking[pos - 1]] >= GameData.club_mode_Score[team]);
        }
    }

    [Fact]
    public void TheWorldCupTakesTheGroupsTopTwoOnAndEndsOnAKnockoutGivenUpLevel()
    {
        // After a fresh draw, the human's country is whichever team lands in the first slot of the
        // 32.
        GameData.ReSplitGroupWorldCup();
        GameData.ReadWorldCupCountryGroup32();
        int me = GameData.world_cup_group_32[0];
        GameData.SaveMyCountryTeamNumber(me);

        SetMatchResult(3, 0);
        // Three 3–0 wins end the group stage, so progress moves to the last 16 and the human keeps
        // slot 0.
        for (int set = 0; set < 3; set++)
            UI_GameOver.CalWorldCupScores(true);

        Assert.Equal(WorldCupProgress.Progress_16, GameData.ReadWorldCupCountryCurrentProgress());
        GameData.ReadWorldCupCountryGroup16();
        GameData.ReadWorldCupCountryScores();
        Assert.Equal(me, GameData.world_cup_group_16[0]);
        // Each group's top two by points (a tie to the lower slot, as the group table shows it).
        for (int group = 0; group < 8; group++)
        {
            int[] byPoints = GameData.world_cup_group_32.Skip(group * 4).Take(4).OrderByDescending(t => GameData.world_cup_scores[t]).ToArray();
            Assert.Contains(byPoints[0], GameData.world_cup_group_16);
            Assert.Contains(byPoints[1], GameData.world_cup_group_16);
        }

        // A 1–0 knockout win again keeps slot 0, now among the last 8.
        SetMatchResult(1, 0);
        UI_GameOver.CalWorldCupScores(true);
        Assert.Equal(WorldCupProgress.Progress_8, GameData.ReadWorldCupCountryCurrentProgress());
        GameData.ReadWorldCupCountryGroup8();
        Assert.Equal(me, GameData.world_cup_group_8[0]);

        // A 1–1 passed with false ends the run at GameOver. The other side of the pair,
        // world_cup_group_8[1], takes the first semi-final slot, and the country-choice hints are
        // switched on.
        SetMatchResult(1, 1);
        UI_GameOver.CalWorldCupScores(false);
        Assert.Equal(WorldCupProgress.Progress_GameOver, GameData.ReadWorldCupCountryCurrentProgress());
        GameData.ReadWorldCupCountryGroup4();
        Assert.Equal(GameData.world_cup_group_8[1], GameData.world_cup_group_4[0]);
        Assert.True(GameData.ReadShouldShowHintsAtChooseChountry());
    }

    [Fact]
    public void CoinsArePaidByResultAndDoubledForAMatchPlayedToTheEnd()
    {
        // With true, the last pair of values doubles the first pair, and the doubled coins are
        // added to the saved total. With false, lastCoins equals coins. The three results must
        // then pay strictly less from win to draw to loss.
        int coins = 0, points = 0, lastCoins = 0, lastPoints = 0;
        int startCoins = GameData.ReadMySumCoins();

        SetMatchResult(2, 0);
        UI_GameOver.CalGameCoins(true, ref coins, ref points, ref lastCoins, ref lastPoints);
        int winCoins = coins;
        Assert.Equal(2 * coins, lastCoins);
        Assert.Equal(2 * points, lastPoints);
        Assert.True(points > 0);
        Assert.Equal(startCoins + lastCoins, GameData.ReadMySumCoins());

        SetMatchResult(1, 1);
        UI_GameOver.CalGameCoins(false, ref coins, ref points, ref lastCoins, ref lastPoints);
        int drawCoins = coins;
        Assert.Equal(coins, lastCoins);

        SetMatchResult(0, 3);
        UI_GameOver.CalGameCoins(false, ref coins, ref points, ref lastCoins, ref lastPoints);
        Assert.True(winCoins > drawCoins && drawCoins > coins);
    }
}
