/*
 * Checks the league and World Cup bookkeeping directly through GameData's Save and Read pairs,
 * without any screen. Each test saves the values it needs, calls the routine under test, and reads
 * the values back into GameData's statics before asserting on them.
 */
using System.Linq;
using Xunit;

/// <summary>The league and World Cup bookkeeping that GameData keeps in the saved game.</summary>
public class GameDataTests : GameTest
{
    [Fact]
    public void LeagueDrawPutsMyClubFirstAndEveryOtherClubOnceAndResetsTheTable()
    {
        GameData.SaveMyClubTeamNumber(5);
        // A played count left from an earlier season, which the draw is expected to reset to 0.
        GameData.SaveClubModePlayedSumNumber(7);

        GameData.ClearClubAllScoreAndResplitGroup();

        GameData.ReadClubTeamGroup();
        Assert.Equal(5, GameData.Club_Team_Group[0]);
        // The 31 slots after my club hold every other club exactly once.
        Assert.Equal(Enumerable.Range(0, 32).Where(i => i != 5), GameData.Club_Team_Group.Skip(1).Take(31).OrderBy(i => i));
        Assert.Equal(0, GameData.ReadClubModePlayedSumNumber());
        GameData.ReadClubModeCurrentRanking();
        // A fresh table ranks clubs in number order, 0..31.
        Assert.Equal(Enumerable.Range(0, 32), GameData.club_mode_current_ranking.Take(32));
    }

    [Fact]
    public void FixturesFollowTheDrawAndWrapAfterThirtyOneRounds()
    {
        GameData.SaveMyClubTeamNumber(0);
        GameData.ClearClubAllScoreAndResplitGroup();
        GameData.ReadClubTeamGroup();
        int[] group = GameData.Club_Team_Group.ToArray();

        GameData.SaveClubModePlayedSumNumber(0);
        Assert.Equal(group[1], GameData.GetClubNextTeamNumber());
        GameData.SaveClubModePlayedSumNumber(30);
        // The opponent comes from the number of rounds played: after 30 rounds it is group[31],
        // and after 31 it wraps back to group[1].
        Assert.Equal(group[31], GameData.GetClubNextTeamNumber());
        GameData.SaveClubModePlayedSumNumber(31);
        Assert.Equal(group[1], GameData.GetClubNextTeamNumber());
    }

    [Fact]
    public void TableSortsByPointsThenGoalDifferenceAndKeepsTheLastPositions()
    {
        // The scores are cleared and read back, so every total starts at 0.
        GameData.ClearClubAllScore();
        GameData.ReadClubModeScore();
        GameData.ReadClubModeGF();
        GameData.ReadClubModeGA();
        // Clubs 3 and 7 tie on 6 points. Club 7's goal difference of +3 beats club 3's 0, so 7
        // ranks first, 3 second and 9 third.
        GameData.club_mode_Score[3] = 6;
        GameData.club_mode_Score[7] = 6;
        GameData.club_mode_GF[7] = 4;
        GameData.club_mode_GA[7] = 1;
        GameData.club_mode_Score[9] = 3;
        GameData.SaveClubModeScore();
        GameData.SaveClubModeGF();
        GameData.SaveClubModeGA();

        GameData.SortCurrentClubScore();

        GameData.ReadClubModeCurrentRanking();
        GameData.ReadClubModeTeamCurrentRanking();
        GameData.ReadClubModeLastRanking();
        Assert.Equal(new[] { 7, 3, 9 }, GameData.club_mode_current_ranking.Take(3));
        // team_current_ranking maps a club to its position counted from 0.
        Assert.Equal(0, GameData.club_mode_team_current_ranking[7]);
        Assert.Equal(2, GameData.club_mode_team_current_ranking[9]);
        // The last ranking keeps club 7's position from before the sort, which was 7 in the
        // unsorted order.
        Assert.Equal(7, GameData.club_mode_team_last_ranking[7]);
    }

    [Fact]
    public void WorldCupDrawTakesOneTeamFromEachPotIntoEveryGroup()
    {
        GameData.ReSplitGroupWorldCup();

        GameData.ReadWorldCupCountryGroup32();
        int[] slots = GameData.world_cup_group_32.Take(32).ToArray();
        Assert.Equal(Enumerable.Range(0, 32), slots.OrderBy(i => i));
        for (int g = 0; g < 8; g++)
            for (int pot = 0; pot < 4; pot++)
                Assert.Contains(slots[g * 4 + pot], Enumerable.Range(0, 8).Select(j => GameParam.WorldCupResplitGroup[pot, j]));
        Assert.Equal(WorldCupProgress.Progress_32, GameData.ReadWorldCupCountryCurrentProgress());
        Assert.True(GameData.ReadWorldCupHasSplitGroup());
    }

    [Fact]
    public void WorldCupOpponentIsEachGroupMateInTurnThenTheBracketPair()
    {
        GameData.ReSplitGroupWorldCup();
        GameData.ReadWorldCupCountryGroup32();
        // Slots 8 to 11 are the third group, and its first team plays the test's part.
        int[] group = GameData.world_cup_group_32.Skip(8).Take(4).ToArray();
        int me = group[0];

        var opponents = Enumerable.Range(0, 3).Select(set =>
        {
            GameData.SaveWorldCupCurrentProgressSumSets(set);
            return GameData.GetWorldCupNextTeamNumber(me);
        }).ToArray();
        // Sets 0, 1 and 2 give each of the other three group mates once, in any order.
        Assert.Equal(group.Skip(1).OrderBy(i => i), opponents.OrderBy(i => i));

        GameData.world_cup_group_16[4] = 20;
        GameData.world_cup_group_16[5] = me;
        GameData.SaveWorldCupCountryGroup16();
        GameData.SaveWorldCupCountryCurrentProgress(WorldCupProgress.Progress_16);
        // In the round of 16, slots 4 and 5 are paired, so the team in slot 5 meets the team in
        // slot 4.
        Assert.Equal(20, GameData.GetWorldCupNextTeamNumber(me));
    }
}
