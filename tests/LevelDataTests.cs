/*
 * Opens levels as a first-time or returning player and checks the printed screen dumps for each
 * level's data: guide texts, goals, hints, special boards and the map after a win. Play sets up a
 * save with the previous level passed, selects the level on the map, starts it and dumps the board
 * before the extra commands. Each test cuts the output with HostRun.Section, anchored on the
 * command before the wanted screen.
 */
using Xunit;

public class LevelDataTests
{
    const string Guide = "call Guide/GuideUI(Clone) ";

    // A returning player whose saved progress has passed the levels before `level`, opening it from the map.
    static string Play(int level, params string[] then)
    {
        // Returning has already run the host once, so the first-launch grants are in the prefs
        // file; the pref is appended after them, for example 6 for Play(7).
        HostRun host = HostRun.Returning().Pref("DB_iNowPassLevelID", level - 1);
        string[] open = { "wait 4", HostRun.SelectLevel(level), "wait 1",
            HostRun.StartLevel, "wait 8", "screen" };
        // The extra slot holds the closing quit; with then empty, as in Play(4), the script is
        // open followed by quit.
        string[] commands = new string[open.Length + then.Length + 1];
        open.CopyTo(commands, 0);
        then.CopyTo(commands, open.Length);
        commands[commands.Length - 1] = "quit";
        return host.Run(commands);
    }

    // With seed 1 the guided swap's refill rests before the guide's next step is read.
    [Fact]
    public void FirstLaunchGuideRunsItsStepsWithNextSwapAndSkip()
    {
        // The guided drag swaps column 2, rows 1 and 0, by the (c * 0.76, r * 0.76) layout.
        string output = new HostRun("--seed", "1").Run("wait 8", "screen", Guide + "ClickNext", "wait 2", "screen",
            "drag 1.52 0.76 1.52 0", "wait 3", "screen", Guide + "ClickNext", "wait 2", Guide + "SkipGuid", "wait 2", "screen", "quit");
        Assert.Contains("GuideText \"Match candies of the goal colour to collect them.\"", HostRun.Section(output, "> screen", "> call"));
        // The after argument "> call" picks the screen after the first ClickNext, and "> drag"
        // ends it before the swap.
        Assert.Contains("GuideText \"Swap two neighbouring candies", HostRun.Section(output, "> screen", "> drag", "> call"));
        string swapped = HostRun.Section(output, "> screen", "> call", "> drag");
        Assert.Contains("GuideText \"Reach the level goal", swapped);
        Assert.Contains("imovetext \"19\"", swapped);
        // The first goal no longer reads 10 for CandySprite0, so the guided swap collected candies
        // of that colour.
        Assert.DoesNotContain("TargetNumObj(Clone) \"10\" [CandySprite0]", swapped);
        Assert.DoesNotContain("GuideUI(Clone)", HostRun.Section(output, "> screen", null, "SkipGuid"));
    }

    [Fact]
    public void WinningLevelSevenAfterSixShowsFreeDropsOnTheMap()
    {
        // The drag swaps columns 3 and 2 of row 0; the 12 seconds leave time for the win before
        // Next is called.
        string output = Play(7, "drag 2.28 0 1.52 0", "wait 12", "call PassLevel NextBtnCallBack", "wait 8", "screen");
        string map = HostRun.Section(output, "> screen", null, "NextBtnCallBack");
        Assert.Contains("scene LevelScene", map);
        Assert.Contains("FreeDropsPanel", map);
        Assert.Contains("OpenSkillImg [boosters_icon_9]", map);
    }

    // Level 13's belt (row 3) carries each candy one cell right after a move and its end candy through the door to the
    // start; with seed 6 the swap of (2,2) and (3,2) makes a run only on the carried row.
    [Fact]
    public void ConveyorCarriesItsCandiesAfterAMove()
    {
        HostRun host = HostRun.Returning("--seed", "6").Pref("DB_iNowPassLevelID", 12);
        string output = host.Run("wait 4", HostRun.SelectLevel(13), "wait 1", HostRun.StartLevel, "wait 8", "click Canvas/HintPanel/OKButton",
            "wait 1", "drag 2.28 4.56 3.04 4.56", "wait 1.2", "screen", "wait 2", "drag 1.52 1.52 1.52 2.28", "wait 3", "screen", "quit");
        // The section ends at the next "> wait", so this is the screen taken 1.2 seconds after the
        // first drag.
        Assert.Contains("par_door_out(Clone)", HostRun.Section(output, "> screen", "> wait"));
        Assert.Contains("imovetext \"20\"", HostRun.Section(output, "> screen", null, "1.52 2.28"));
    }

    [Fact]
    public void LevelFourOpensWithItsHint()
    {
        string output = Play(4);
        string board = HostRun.Section(output, "> screen");
        Assert.Contains("lvtext \"Level 4\"", board);
        // Searching only from HintPanel on ties the hint text to that panel rather than to an
        // earlier GuideText.
        Assert.Contains("GuideText \"Match on the icing to clear it and free the ice cream.\"", board.Substring(board.IndexOf("HintPanel")));
        Assert.DoesNotContain("KeyNotFoundException", output);
    }

    [Fact]
    public void TigerLevelLoadsItsGoals()
    {
        string board = HostRun.Section(Play(8), "> screen");
        Assert.Contains("lvtext \"Level 8\"", board);
        Assert.Contains("TargetNumObj(Clone) \"12\" [CandySprite2]", board);
        Assert.Contains("TargetNumObj(Clone) \"12\" [CandySprite3]", board);
    }

    [Fact]
    public void FloorCollectLevelLoadsItsPaintedFloor()
    {
        string board = HostRun.Section(Play(12), "> screen");
        Assert.Contains("lvtext \"Level 12\"", board);
        Assert.Contains("TargetNumObj(Clone) \"48\" [BarrierSprite2]", board);
        // IndexOf gives -1 if GribSpawner is missing, and Substring then throws; otherwise the
        // sprite is looked for on the board after the goal counters.
        Assert.Contains("[BarrierSprite2]", board.Substring(board.IndexOf("GribSpawner")));
    }

    [Fact]
    public void WolfLevelLoadsItsHpAndGoal()
    {
        string board = HostRun.Section(Play(9), "> screen");
        Assert.Contains("lvtext \"Level 9\"", board);
        Assert.Contains("wolfUI(Clone)", board);
        Assert.Contains("txtwolfBlood \"100%\"", board.Substring(board.IndexOf("wolfUI(Clone)")));
        Assert.Contains("TargetNumObj(Clone) \"2\" [TopSprite0]", board);
    }
}
