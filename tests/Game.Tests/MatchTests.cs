/*
 * Runs the quick-play match that MatchTest sets up (club 3 against club 7) through one whole match
 * and several short scenarios. Most tests first wait with RunUntil for pitch_state.GamePlaying,
 * then place the ball or players directly, or call a game method, and check the pitch state, the
 * score controller and the controlling players. The logs and errors lists filled by GameTest's log
 * callback are checked afterwards: errors must be empty, and the goal and full-time lines must
 * match the score.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The match: a whole match, the human's pass, a shot, and goals.</summary>
public class MatchTests : MatchTest
{
    [Fact]
    public void AMatchPlaysToFullTimeWithTheBallMovingBetweenPlayers()
    {
        HashSet<MyPlayerBase> carriers = new HashSet<MyPlayerBase>();
        // Counted only when a carrier is seen whose team differs from the last carrier seen;
        // frames with a loose ball keep lastTeam, so blue, loose, blue adds nothing.
        int possessionChanges = 0;
        team_color? lastTeam = null;
        bool over = RunUntil(() =>
        {
            // If both teams reported a controlling player in the same frame, the blue one would be
            // taken.
            MyPlayerBase carrier = Pitch.GetBlueTeam().GetControllingPlayer() ?? Pitch.GetRedTeam().GetControllingPlayer();
            if (carrier != null)
            {
                carriers.Add(carrier);
                if (lastTeam != null && lastTeam != carrier.Team().Color())
                    possessionChanges++;
                lastTeam = carrier.Team().Color();
            }
            // The 40000-frame cap makes a match that never ends show up as over being false rather
            // than as a hung test.
            return SoccerPitchData.pitchCurrentState == pitch_state.GameOver;
        }, 40000);

        Assert.True(over);
        Assert.Empty(errors);
        GoalScoresController score = Pitch.m_dSoccerPitchData.m_pScoreController;
        Assert.Equal(CurrentGameTimeStage.second_half_over, Pitch.m_dSoccerPitchData.gameTimeControl.currentGameTimeStage);
        Assert.Equal(90, Pitch.m_dSoccerPitchData.gameTimeControl.FinshedTime);
        Assert.True(carriers.Count >= 5, "carriers: " + carriers.Count);
        Assert.True(possessionChanges >= 4, "possession changes: " + possessionChanges);
        // Each goal must log exactly one line starting with "Goal for"; a 2-1 result needs three
        // such lines.
        Assert.Equal(score.BlueTeamScores + score.RedTeamSocers, logs.Count(l => l.StartsWith("Goal for")));
        // The line has the form "Full time: <blue name> <blue goals>-<red goals> <red name>", for
        // example "Full time: A 2-1 B".
        Assert.Contains(logs, l => l == "Full time: " + score.BlueTeamName + " " + score.BlueTeamScores + "-" + score.RedTeamSocers + " " + score.RedTeamName);
    }

    [Fact]
    public void TheHumanPassesWithTheStickAndTheAButton()
    {
        MyControlPlayer human = Pitch.m_dSoccerPitchData.m_pControlledPlayer;
        // All four conditions must hold in the same frame, so the pass starts from a player the
        // human controls who has the ball and is allowed to pass.
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying
            && Pitch.GetBlueTeam().GetControllingPlayer() != null
            && human.m_dMyControlePlayerData.controlPlayer.m_player == Pitch.GetBlueTeam().GetControllingPlayer()
            && human.m_dMyControlePlayerData.controlPlayer.CanPassBall(), 600));
        Player passer = human.m_dMyControlePlayerData.controlPlayer;

        // The stick, held right of its centre: towards the red goal.
        Vector2 stick = new Vector2((UI_DoubleTouch.RockStartPosition.x + 0.08f) * Screen.width, UI_DoubleTouch.RockStartPosition.y * Screen.height);
        // Began, then three Stationary frames, hold the stick before A is pressed, so the pass
        // takes the stick's direction.
        EngineHost.AddTouch(TouchPhase.Began, stick, Vector2.zero);
        EngineHost.RunFrames(1);
        for (int i = 0; i < 3; i++)
        {
            EngineHost.AddTouch(TouchPhase.Stationary, stick, Vector2.zero);
            EngineHost.RunFrames(1);
        }
        MonoInstance<UI_DoubleTouch>.instance.AButtonOnClicked(0.4f);

        // The pass counts as made once the human's control moves off the passer, within 90 frames.
        Assert.True(RunUntil(() => human.m_dMyControlePlayerData.controlPlayer != passer, 90));
        Assert.Empty(errors);
        Assert.Equal(team_color.blue, human.m_dMyControlePlayerData.controlPlayer.m_player.Team().Color());
        Assert.Same(human.m_dMyControlePlayerData.controlPlayer.m_player, Pitch.GetBlueTeam().GetControllingPlayer());
        // A positive z velocity means the ball is travelling towards the red goal, the direction
        // the stick pointed.
        Assert.True(Pitch.Ball().GetVelocity().z > 1f);
    }

    [Fact]
    public void AShooterDoesNotTakeTheBallBackToShootAgain()
    {
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 300));
        MyPlayerBase shooter = Pitch.GetRedTeam().GetMembers()[10];
        Player body = shooter.m_dMyPlayerBaseData.m_pPlayer;
        // The ball is set 0.4 in front of the player at height 0.11, the same placement that
        // RemoteAndResumeTests uses to put the ball at a player's feet.
        Pitch.Ball().SetPosition(body.Pos() + body.Heading() * 0.4f + new Vector3(0f, 0.11f, 0f));
        Pitch.SetControlTeam(team_color.red, shooter);

        CommonPlayerStates.PlayerPlay.Shoot(shooter, body.Heading() * 8f);
        // RunUntil also checks once after the last frame, so a false result means the shooter
        // never regained the ball in any of the checks.
        Assert.False(RunUntil(() => Pitch.GetRedTeam().GetControllingPlayer() == shooter, 6));
        Assert.Empty(errors);
    }

    [Fact]
    public void AGoalCountsForTheSideThatScoredAndTheOtherSideKicksOff()
    {
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 300));
        GoalScoresController score = Pitch.m_dSoccerPitchData.m_pScoreController;

        // Into the right goal, which red defends in the first half.
        Pitch.Ball().SetPosition(new Vector3(2.5f, 0.5f, 52f));
        // With the ball starting at z = 52 and kicked along +z at 20, 10 frames are enough for the
        // goal to be registered.
        Pitch.Ball().Kick(new Vector3(0f, 0f, 20f));
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GameMiddleReserve, 10));
        Assert.Equal(1, score.BlueTeamScores);
        Assert.Equal(0, score.RedTeamSocers);
        // The side that conceded serves the restart.
        Assert.Same(Pitch.GetRedTeam(), Pitch.m_dSoccerPitchData.m_pServeTeam);

        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GamePlaying, 300));
        Pitch.Ball().SetPosition(new Vector3(-2.5f, 0.5f, -52f));
        Pitch.Ball().Kick(new Vector3(0f, 0f, -20f));
        Assert.True(RunUntil(() => SoccerPitchData.pitchCurrentState == pitch_state.GameMiddleReserve, 10));
        Assert.Equal(1, score.RedTeamSocers);
        Assert.Same(Pitch.GetBlueTeam(), Pitch.m_dSoccerPitchData.m_pServeTeam);
        Assert.Empty(errors);
    }

    [Fact]
    public void ATackleWinsTheBallByTheTacklersDefendingAgainstTheCarriersPower()
    {
        MyPlayerBase tackler = Pitch.GetRedTeam().GetMembers()[5], carrier = Pitch.GetBlueTeam().GetMembers()[5];
        // The capacities are values held by each player's data.
        tackler.m_dMyPlayerBaseData.m_pPlayerCapacity.StealProbability = 1f;
        carrier.m_dMyPlayerBaseData.m_pPlayerCapacity.ControlPower = 0f;
        // Ten tries each, because the result is drawn at random; at the extremes of 1 and 0 every
        // draw must agree.
        for (int i = 0; i < 10; i++)
            Assert.True(PlayerCapacitySteeringClass.GetStealBallProbility(tackler, carrier));
        tackler.m_dMyPlayerBaseData.m_pPlayerCapacity.StealProbability = 0f;
        carrier.m_dMyPlayerBaseData.m_pPlayerCapacity.ControlPower = 1f;
        for (int i = 0; i < 10; i++)
            Assert.False(PlayerCapacitySteeringClass.GetStealBallProbility(tackler, carrier));
    }

    [Fact]
    public void ASubstituteBroughtOnInThePauseTakesThePlaceOfTheOneHeReplacesWithNoOnesGoals()
    {
        SoccerTeam blue = Pitch.GetBlueTeam();
        CountryTeamProperties team = ReadTeamAndPlayerData.GetTeamQuickPlayCurrentData();
        int first = team.teammatesStarting[1], second = team.teammatesStarting[2];
        int leavingId = team.teammatesStarting[5], substitute = team.teammatesSubstitutes[0];
        MyPlayerBase leaving = blue.GetMembers().Find(p => p.m_dMyPlayerBaseData.m_PlayerInfo.playerID == leavingId);
        // The swapped starter is given 2 goals, so the check below shows the replaced player's
        // object does not take on a teammate's goals.
        blue.GetMembers().Find(p => p.m_dMyPlayerBaseData.m_PlayerInfo.playerID == second).m_dMyPlayerBaseData.m_dPlayerDataStatistics.goals = 2;

        // My squad in the pause: two starters change places and the substitute comes on for a third.
        team.teammatesStarting[1] = second;
        team.teammatesStarting[2] = first;
        team.teammatesStarting[5] = substitute;
        team.teammatesSubstitutes[0] = leavingId;
        ReadTeamAndPlayerData.SetTeamQuickPlayCurrentData(team);
        // The team's existing player objects are updated in place from the saved squad, so the
        // object that held leavingId now holds the substitute.
        blue.ExchangeTeamMate();

        Assert.Equal(substitute, leaving.m_dMyPlayerBaseData.m_PlayerInfo.playerID);
        Assert.Equal(0, leaving.m_dMyPlayerBaseData.m_dPlayerDataStatistics.goals);
        Assert.Empty(errors);
    }

    [Fact]
    public void EachPlayersStandSpotOnOneHalfMirrorsTheOtherHalfAndIsWiderInAttack()
    {
        foreach (SoccerTeam team in new[] { Pitch.GetBlueTeam(), Pitch.GetRedTeam() })
            foreach (MyPlayerBase player in team.GetMembers())
            {
                // Filled in the order left-attacking, left-defending, right-attacking,
                // right-defending, so indices 0 and 2, and indices 1 and 3, are mirror pairs.
                List<float> x = new List<float>();
                foreach (team_region region in new[] { team_region.left, team_region.right })
                    foreach (bool attacking in new[] { true, false })
                    {
                        team.m_dSoccerTeamData.m_pTeamRegion = region;
                        player.ResetXBaseAndZBaseStandPos(attacking);
                        x.Add(player.m_dMyPlayerBaseData.m_pStandPositionParameter.xBaseStandPos);
                    }
                // Values are compared to 3 decimal places.
                Assert.Equal(-x[0], x[2], 3);
                Assert.Equal(-x[1], x[3], 3);
                // Off the middle, attack stands one bias wider and defence one narrower.
                if (Mathf.Abs(x[1]) > GameRegion.XBaseBias)
                    Assert.Equal(Mathf.Abs(x[1]) + 2 * GameRegion.XBaseBias, Mathf.Abs(x[0]), 3);
            }
    }
}
