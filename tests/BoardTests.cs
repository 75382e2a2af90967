using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The board, played from the first launch: level 1 is won by trying every swap, level 2 starts from the fixed board of
// its level file (row 0 at the bottom):
//   6  E E A B C C A
//   5  C A D D E B A
//   4  E E D C D E E
//   3  B D A C A D B
//   2  B E D A B D C
//   1  C C D A E E D
//   0  B A A B A E B
public class BoardTests
{
    internal static string Cell(int row, int col) => (col * 0.76).ToString("0.00") + " " + (row * 0.76).ToString("0.00");

    internal static string Drag(int r1, int c1, int r2, int c2) => "drag " + Cell(r1, c1) + " " + Cell(r2, c2);

    // Every swap of the board once; a refused swap costs nothing, and one made while the board still moves is ignored.
    internal static IEnumerable<string> Sweep()
    {
        for (int r = 0; r < 7; r++)
            for (int c = 0; c < 6; c++)
                yield return Drag(r, c, r, c + 1) + "\nwait 0.3";
        for (int r = 0; r < 6; r++)
            for (int c = 0; c < 7; c++)
                yield return Drag(r, c, r + 1, c) + "\nwait 0.3";
    }

    // Wins the level on screen by sweeping, then takes Next; the next level's hint is closed.
    static IEnumerable<string> WinAndNext()
    {
        return Sweep().Concat(Sweep()).Concat(Sweep())
            .Concat(new[] { "wait 10", "call PassLevel NextBtnCallBack", "wait 5", "click Canvas/HintPanel/OKButton", "wait 1" });
    }

    // A first launch that wins level 1 and stands on level 2's fixed board.
    static string[] OnLevel2(params string[] then)
    {
        return new[] { "wait 4" }.Concat(WinAndNext()).Concat(then).Concat(new[] { "quit" }).ToArray();
    }

    // What each `screen` (or `prefs`) printed, in order.
    static List<string> Shown(string output, string command = "> screen")
    {
        return Regex.Split(output, "(?=\n> )").Where(s => s.StartsWith("\n" + command)).ToList();
    }

    static string Moves(string screen) => Regex.Match(screen, "imovetext \"(\\d+)\"").Groups[1].Value;

    static string Score(string screen)
    {
        Match m = Regex.Match(screen, "GameScoreText \"(\\d+)\"");
        return m.Success ? m.Groups[1].Value : "0";
    }

    [Fact]
    public void ValidSwapSpendsAMoveAndScores_InvalidSwapGoesBackForFree()
    {
        string output = new HostRun("--seed", "1").Run(OnLevel2(
            Drag(0, 0, 0, 1), "wait 1", "screen",
            Drag(0, 0, 1, 0), "wait 0.3", "screen"));
        List<string> screens = Shown(output);
        Assert.Equal("20", Moves(screens[0]));
        Assert.Equal("0", Score(screens[0]));
        // The B C swap in column 0 lines up three B (rows 1-3): removed, no special.
        Assert.Equal("19", Moves(screens[1]));
        Assert.Equal("180", Score(screens[1]));
        Assert.DoesNotContain("[Skil", screens[1]);
        Assert.DoesNotContain("ERROR", output);
    }

    // A run of four leaves a striped candy, five a colour bomb, two crossing runs an L or T; a 2x2 square is removed.
    [Theory]
    [InlineData(1, 3, 0, 3, "240", "[Skill_H0]")]
    [InlineData(3, 1, 3, 2, "300", "[Skil_G_7]")]
    [InlineData(0, 4, 0, 3, "300", "[Skill_L0]")]
    [InlineData(4, 4, 4, 3, "240", null)]
    public void Matches(int r1, int c1, int r2, int c2, string score, string special)
    {
        string output = new HostRun("--seed", "1").Run(OnLevel2(Drag(r1, c1, r2, c2), "wait 0.3", "screen"));
        string screen = Shown(output)[0];
        Assert.Equal("19", Moves(screen));
        Assert.Equal(score, Score(screen));
        if (special != null)
        {
            Assert.Contains(special, screen);
        }
        else
        {
            Assert.DoesNotContain("[Skil", screen);
        }
    }

    [Fact]
    public void PandaReadyByScoring_TapEntersPandaMode_NextSwapIsFree()
    {
        // The panda icon lies beside the board, below its bottom-left cell.
        string output = new HostRun("--seed", "1").Run(OnLevel2(
            "tap -1.5 -1.5", "wait 0.5", "screen",
            Drag(4, 4, 4, 3), "wait 3",
            "tap -1.5 -1.5", "wait 0.5", "screen",
            Drag(0, 1, 1, 1), "wait 1", "screen",
            Drag(0, 2, 1, 2), "wait 1", "screen"));
        List<string> screens = Shown(output);
        Assert.DoesNotContain("ERROR", output);
        Assert.DoesNotContain("maskBg", screens[0]);
        // The square scores 240 against the level's iPandaScore 200: the tap turns panda mode on.
        Assert.Contains("maskBg", screens[1]);
        Assert.Equal("19", Moves(screens[1]));
        // A (row 0) and E (row 1) in column 1 swap with no match and for free.
        Assert.Equal("19", Moves(screens[2]));
        Assert.Equal("240", Score(screens[2]));
        Assert.DoesNotContain("maskBg", screens[2]);
        // Only with that swap made does column 2's swap line up three.
        Assert.Equal("18", Moves(screens[3]));
        Assert.Equal("420", Score(screens[3]));
    }
}

// Levels 1-3 won from the first launch; the skill-unlock panel after level 3, then level 3 again with the spoon.
public class UnlockRun
{
    public readonly string Output;

    public UnlockRun()
    {
        List<string> script = new List<string> { "wait 4" };
        for (int level = 1; level <= 3; level++)
        {
            script.AddRange(BoardTests.Sweep().Concat(BoardTests.Sweep()).Concat(BoardTests.Sweep()));
            script.Add("wait 10");
            if (level < 3)
            {
                script.AddRange(new[] { "call PassLevel NextBtnCallBack", "wait 5", "click Canvas/HintPanel/OKButton", "wait 1" });
            }
        }
        script.AddRange(new[] { "screen", "click Canvas/UnlookPanel/Panel/S_ClaimButton", "wait 6", "screen", "prefs",
            "call PassLevel NextBtnCallBack", "wait 5", "call MapController/MapScrollView/MapBtnParObj(Clone)/3 SelectLevel", "wait 1",
            HostRun.StartLevel, "wait 6", "click Canvas/HintPanel/OKButton", "wait 1", "screen",
            "call Canvas/GamePanelUI spoonSkill", "wait 1", "tap 2.28 2.28", "wait 2", "screen", "prefs",
            "call Canvas/GamePanelUI spoonSkill", "wait 1", "screen", "click Canvas/BuySkillPanel/bg/S_Close", "wait 1",
            "call Canvas/GamePanelUI skill_dropper", "wait 1", "tap 3.04 3.04", "wait 4", "screen", "prefs" });
        script.AddRange(BoardTests.Sweep().Take(42));
        script.AddRange(new[] { "screen", "quit" });
        Output = new HostRun("--seed", "5").Run(script.ToArray());
    }
}

public class UnlockTests : IClassFixture<UnlockRun>
{
    readonly string output;

    public UnlockTests(UnlockRun run)
    {
        output = run.Output;
    }

    static List<string> Shown(string output, string command)
    {
        return Regex.Split(output, "(?=\n> )").Where(s => s.StartsWith("\n" + command)).ToList();
    }

    static string Value(string text, string pattern) => Regex.Match(text, pattern).Groups[1].Value;

    [Fact]
    public void ClaimUnlocksTheSpoonAndTheWinScreenFollows()
    {
        List<string> screens = Shown(output, "> screen");
        List<string> prefs = Shown(output, "> prefs");
        // The chest has opened on the Unlook panel: Claim shows, the spoon is still locked.
        Assert.Contains("  UnlookPanel", screens[0]);
        Assert.Contains("\n    ClaimButton\n", screens[0]);
        Assert.Contains("Skill1_Btn [SpriteSuo]", screens[0]);
        Assert.Contains("Skill1_Btn [SkillSp0]", screens[1]);
        Assert.DoesNotContain("  UnlookPanel", screens[1]);
        Assert.Contains("YouWin", screens[1]);
        Assert.Matches("GbNumberText \"\\+[1-3]\"", screens[1]);
        Assert.Contains("pref DB_SkillOpen_1=0", prefs[0]);
        Assert.Contains("pref DB_iNowPassLevelID=3", prefs[0]);
    }

    [Fact]
    public void SpoonAndDropperActAndSpendOne_NoneLeftOpensBuySkill()
    {
        List<string> screens = Shown(output, "> screen");
        List<string> prefs = Shown(output, "> prefs");
        Assert.Equal("20", Value(screens[2], "imovetext \"(\\d+)\""));
        // The spoon removes the candy it is released on and scores one candy; no move is spent.
        Assert.Contains("GameScoreText \"60\"", screens[3]);
        Assert.Equal("20", Value(screens[3], "imovetext \"(\\d+)\""));
        Assert.Contains("pref skill_spoon=0", prefs[1]);
        Assert.Contains("BuySkillPanel", screens[4]);
        // The dropper removes every candy of the colour it lands on, then swaps are taken again.
        Assert.Contains("pref skill_dropper=0", prefs[2]);
        Assert.True(int.Parse(Value(screens[5], "GameScoreText \"(\\d+)\"")) > 60 * 5);
        Assert.Equal("20", Value(screens[5], "imovetext \"(\\d+)\""));
        Assert.True(int.Parse(Value(screens[6], "imovetext \"(\\d+)\"")) < 20);
        Assert.DoesNotContain("ERROR", output);
    }
}
