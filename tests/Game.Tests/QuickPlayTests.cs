/*
 * Runs the program's entry point with arguments for a quick match between teams 3 and 7 with half
 * length 0, and captures all console output. It then checks the printed report line by line. The
 * title must match the two team names, and there must be a single full-time score, one goal line
 * per goal, the game-over line, and a coins line whose value rises.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The start command's quick match: from GameLoading through the match scene to the game-over screen.</summary>
public class QuickPlayTests : GameTest
{
    [Fact]
    public void TheStartCommandPlaysAQuickMatchToFullTimeAndRecordsTheCoins()
    {
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        int exitCode;
        try
        {
            exitCode = Program.Main(new[] { "--prefs", EngineHost.PlayerPrefsPath, "--match", "3", "7", "--half", "0" });
        }
        finally
        {
            // Restored in finally, so a Main that throws does not leave later tests writing into
            // this buffer.
            Console.SetOut(console);
        }
        // Splitting on \n and trimming \r lets the exact and pattern matches work with either line
        // ending.
        string[] lines = output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToArray();

        Assert.Equal(0, exitCode);
        Assert.DoesNotContain(lines, l => l.StartsWith("Exception") || l.StartsWith("Error"));
        Assert.Contains("Quick play: " + ResourcesName.ClubFlagString[3] + " v " + ResourcesName.ClubFlagString[7], lines);
        Assert.Equal(pitch_state.GameOver, SoccerPitchData.pitchCurrentState);
        Match fullTime = lines.Select(l => Regex.Match(l, @"^Full time: .* (\d+)-(\d+) ")).Single(m => m.Success);
        int goals = int.Parse(fullTime.Groups[1].Value) + int.Parse(fullTime.Groups[2].Value);
        Assert.Contains("Game-over screen shown", lines);
        // The goal lines must match the summed score exactly; for example, a 2-1 result needs
        // three of them.
        Assert.Equal(goals, lines.Count(l => Regex.IsMatch(l, @"^Goal for .* at minute \d+: \d+-\d+$")));
        Match coins = lines.Select(l => Regex.Match(l, @"^Coins: (\d+) -> (\d+)$")).Single(m => m.Success);
        // The coins after the match must exceed the coins before it.
        Assert.True(int.Parse(coins.Groups[2].Value) > int.Parse(coins.Groups[1].Value));
    }
}
