/*
 * Each test seeds saved prefs on a returning host, drives the game with scripted commands, and
 * reads the printed prefs and screens back. DB_FullLoveTime and DB_LoveInfinite hold Unix seconds,
 * so the tests compare them against Now(). Starting a level is expected to leave DB_LoveCount at
 * 4, unless an infinite-lives window is open, and to be refused with none left. Pausing on Android
 * with lives missing schedules notices that resuming cancels.
 */
using System;
using Xunit;

// Lives spent at a level's start and refilled over time; the notices handed to the device on pause.
public class LivesTests
{
    static readonly string SelectLevel = HostRun.SelectLevel(1);
    const string Start = HostRun.StartLevel;

    /// <summary>
    /// Unix seconds, the unit of every time pref seeded or read in this class.
    /// </summary>
    static int Now() => (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

    [Fact]
    public void StartingALevelSpendsALifeThatComesBackAfterTheRefillTime()
    {
        var host = HostRun.Returning();
        string output = host.Run("wait 4", SelectLevel, "wait 1", Start, "wait 5", "prefs", "quit");
        Assert.Contains("pref DB_LoveCount=4", output);
        // The section runs from the pref name to the end of its line, so splitting on '=' leaves
        // just the number.
        int full = int.Parse(HostRun.Section(output, "pref DB_FullLoveTime=", "\n").Split('=')[1]);
        // One missing life refills in 1800 s, so the full time lies 1700 to 1800 s ahead; the
        // slack covers up to 100 s spent by the run itself.
        Assert.InRange(full - Now(), 1700, 1800);

        // Half an hour later the map shows five lives again.
        host.Pref("DB_FullLoveTime", Now() - 1);
        // The host keeps its prefs between runs, so this launch sees the refill time already
        // passed.
        output = host.Run("wait 4", "screen", "quit");
        Assert.Contains("LoveText \"5\"", output);
    }

    [Fact]
    public void UnlimitedLivesSpendNoneAndWithNoLivesLeftStartIsRefused()
    {
        var host = HostRun.Returning();
        host.Pref("DB_LoveCount", 5);
        // Infinite lives stay on for an hour from now.
        host.Pref("DB_LoveInfinite", Now() + 3600);
        string output = host.Run("wait 4", SelectLevel, "wait 1", Start, "wait 5", "screen", "prefs", "quit");
        Assert.Contains("scene GameScene", HostRun.Section(output, "> screen"));
        Assert.Contains("pref DB_LoveCount=5", output);

        host.Pref("DB_LoveInfinite", 0);
        host.Pref("DB_LoveCount", 0);
        // 5 * 1800 - 60 = 8940 s ahead, so all five lives are still missing and none refills
        // during the run.
        host.Pref("DB_FullLoveTime", Now() + 5 * 1800 - 60);
        output = host.Run("wait 4", SelectLevel, "wait 1", Start, "wait 5", "screen", "prefs", "quit");
        Assert.Contains("LoveText \"0\"", output);
        Assert.Contains("scene LevelScene", HostRun.Section(output, "> screen"));
        Assert.Contains("pref DB_LoveCount=0", output);
    }

    [Fact]
    public void PausingOnAndroidWithLivesMissingSchedulesTheNoticesAndResumingCancelsThem()
    {
        var host = HostRun.Returning("--android");
        host.Pref("DB_LoveCount", 3);
        // Two missing lives: 2 * 1800 = 3600 s until full.
        host.Pref("DB_FullLoveTime", Now() + 2 * 1800);
        string output = host.Run("wait 4", "pause", "prefs", "resume", "quit");
        string paused = HostRun.Section(output, "> pause", "> resume");
        // Only the tail after the delay is matched, since that delay depends on when the test
        // runs.
        Assert.Contains("s:  - ❤️❤️Lives are restored!!!❤️❤️", paused);
        Assert.Contains("Local notification in 86400s:  - Level Up Challenge", paused);
        Assert.Contains("Local notification in 432000s:  - Have a check!", paused);
        // Five notices are scheduled in all; three are checked by their text.
        Assert.Equal(5, paused.Split("Local notification in").Length - 1);
        // The pause also saves the session's day, which the next launch reads.
        Assert.Contains("pref DB_PlayGame=", paused);
        Assert.Contains("Local notifications cancelled", HostRun.Section(output, "> resume"));
    }
}
