using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Playing a level as a player does, through the host.
public class LevelTests
{
    static readonly string Level1 = HostRun.SelectLevel(1), Level3 = HostRun.SelectLevel(3);
    const string Start = HostRun.StartLevel;

    static string Moves(string screen)
    {
        return Regex.Match(screen, "imovetext \"(\\d+)\"").Groups[1].Value;
    }

    static int Count(string text, string part)
    {
        return Regex.Matches(text, Regex.Escape(part)).Count;
    }

    // Level 3 played by sweeps until the moves run out (with this seed the goal is not reached), then `then`.
    static string OutOfMoves(int gold, params string[] then)
    {
        HostRun host = HostRun.Returning("--seed", "1").Pref("DB_iNowPassLevelID", 2).Pref("db_gold", gold);
        using (HostRun.Session session = host.Start())
        {
            session.Send("wait 4", Level3, "wait 1", Start, "wait 5");
            Assert.True(session.SweepUntil("Canvas/LoseBuyStepPanel"));
            return session.Send("screen") + session.Send(then);
        }
    }

    [Fact]
    public void OutOfMovesFiveMoreAreBoughtWithGold()
    {
        string output = OutOfMoves(50, "click Canvas/LoseBuyStepPanel/bg/Buy_Button", "wait 1", "screen", "prefs");
        string bought = HostRun.Section(output, "> screen", "> prefs", "> click");
        Assert.Equal("0", Moves(output));
        Assert.Equal("5", Moves(bought));
        Assert.DoesNotContain("  LoseBuyStepPanel", bought);
        Assert.Contains("pref db_gold=0", output);
    }

    [Fact]
    public void OutOfMovesWithTooLittleGoldTheBuyOpensTheGoldShop()
    {
        string output = OutOfMoves(49, "click Canvas/LoseBuyStepPanel/bg/Buy_Button", "wait 1", "screen", "prefs");
        string after = HostRun.Section(output, "> screen", "> prefs", "> click");
        Assert.Contains("  BuyGoldPanel", after);
        Assert.Equal("0", Moves(after));
        Assert.Contains("pref db_gold=49", output);
    }

    // The first level played by sweeps to a win (the sweeps reach its goal in its moves with this seed), then the
    // win screen's exit back to the map. The win leaves 16 moves, whose specials go off for about 11 s before the gold.
    [Fact]
    public void AWonLevelIsSavedWithItsStarsAndGoldAndTheMapOpensTheNext()
    {
        using (HostRun.Session session = new HostRun("--seed", "1").Start())
        {
            session.Send("wait 5", HostRun.SkipGuide, "wait 1");
            Assert.True(session.SweepUntil("Canvas/TipWinPanel"));
            string won = session.Send("wait 15", "screen", "prefs");
            string map = session.Send("call PassLevel OnWinUIClose", "wait 5", "screen");
            string stars = Regex.Match(won, "pref DB_LevelStar_1=(\\d)").Groups[1].Value;
            string gold = Regex.Match(won, "pref db_gold=(\\d+)").Groups[1].Value;
            Assert.Contains("pref DB_iNowPassLevelID=1", won);
            Assert.Contains("pref DB_LevelScore_1=" + Regex.Match(won, "  ScoreText \"(\\d+)\"").Groups[1].Value, won);
            Assert.NotEqual("", stars);
            Assert.Contains("pref DB_AllLevelStar=" + stars, won);
            Assert.Contains("  GbNumberText \"+" + gold + "\"", won);

            Assert.Contains("scene LevelScene", map);
            Assert.Matches("      2 \\[MapBtnType10\\]", map);
            Assert.Matches("      3 \\[MapBtnType20\\]", map);
            Assert.Contains("  GoldGameParent \"" + gold + "\"", map);
            Assert.Contains("  BangStar \"" + stars + "\"", map);
            Assert.Contains("Level_Interface_LevelS \"Level 2\"", map);
        }
    }

    [Fact]
    public void TheFirstLevelLoadsItsGoalMovesAndABoardOfCandies()
    {
        string screen = HostRun.Section(new HostRun().Run("wait 4", "screen", "quit"), "> screen");
        string goal = Regex.Match(screen, "ReadyGoPanel\\s+TextRemark \"[^\"]*?(\\d+) moves").Groups[1].Value;
        Assert.NotEqual("", goal);
        Assert.Equal(goal, Moves(screen));
        Assert.Contains("lvtext \"Level 1\"", screen);
        Assert.Matches("TargetNumObj\\(Clone\\) \"\\d+\" \\[CandySprite", screen);
        Assert.True(Count(screen, "render [CandySprite") >= 9);
    }

    [Fact]
    public void AnIdleBoardShowsAHint()
    {
        string output = new HostRun().Run("wait 4", "screen", "wait 8", "screen", "quit");
        Assert.Equal(0, Count(HostRun.Section(output, "> screen", "> wait 8"), "      Tip\n"));
        Assert.True(Count(HostRun.Section(output, "> screen", null, "> wait 8"), "      Tip\n") >= 3);
    }

    // A booster is open once level 7 is passed.
    [Fact]
    public void AStartBoosterSelectedOnTheStartPanelIsSpentForFiveMoreMoves()
    {
        HostRun host = HostRun.Returning().Pref("DB_iNowPassLevelID", 7);
        string output = host.Run("wait 4", Level1, "wait 1", "call Canvas/PlayPanel/SkillFather/S_SkillPlayButton1 ClickSelect", "wait 0.5",
            "screen", Start, "wait 8", "screen", "prefs", "quit");
        string panel = HostRun.Section(output, "> screen", "> click");
        string goal = Regex.Match(panel, "TextRemark \"[^\"]*?(\\d+) moves").Groups[1].Value;
        Assert.Matches("S_SkillPlayButton1\\n(        .*\\n)*?        SelectImg", panel);
        Assert.Equal((int.Parse(goal) + 5).ToString(), Moves(HostRun.Section(output, "> screen", null, "> click")));
        Assert.Contains("pref skill_play1=0", output);
        Assert.Contains("pref skill_play2=1", output);
    }

    // A loss of level 1 leaves FB_isreplay and FB_LevelLose1; the retry gets five more moves and a free colour bomb.
    [Fact]
    public void ARetryAfterALossGetsMoreMovesAndAColourBomb()
    {
        HostRun host = HostRun.Returning().Pref("FB_isreplay", 1).Pref("FB_LevelLose1", 1);
        string output = host.Run("wait 4", Level1, "wait 1", "screen", Start, "wait 8", "screen", "prefs", "quit");
        string goal = Regex.Match(HostRun.Section(output, "> screen", "> click"), "TextRemark \"[^\"]*?(\\d+) moves").Groups[1].Value;
        string game = HostRun.Section(output, "> screen", "> prefs", "> click");
        Assert.Equal((int.Parse(goal) + 5).ToString(), Moves(game));
        Assert.Contains("render [Skil_G_7]", game);
        Assert.Contains("pref skill_play3=1", output);
    }

    // Level 1 opens its guide on every play, so the replay after the reset skips it too.
    [Fact]
    public void PauseResumesResetsToTheStartPanelAndQuitsToTheMap()
    {
        string output = HostRun.Returning().Run("wait 4", Level1, "wait 1", Start, "wait 5", HostRun.SkipGuide, "wait 1", "key F", "wait 1", "screen",
            "click Canvas/PausePanel/Resume", "wait 1", "screen",
            "key F", "wait 1", "click Canvas/PausePanel/Reset", "wait 5", "screen",
            Start, "wait 5", HostRun.SkipGuide, "wait 1", "key F", "wait 1", "click Canvas/PausePanel/Quit", "wait 5", "screen", "quit");
        Assert.Contains("  PausePanel", HostRun.Section(output, "> screen", "> click"));
        string resumed = HostRun.Section(output, "> screen", "> key", "> click Canvas/PausePanel/Resume");
        Assert.Contains("scene GameScene", resumed);
        Assert.DoesNotContain("PausePanel", resumed);
        string reset = HostRun.Section(output, "> screen", "> click", "> click Canvas/PausePanel/Reset");
        Assert.Contains("scene LevelScene", reset);
        Assert.Contains("Level_Interface_LevelS \"Level 1\"", reset);
        string quit = HostRun.Section(output, "> screen", null, "> click Canvas/PausePanel/Quit");
        Assert.Contains("scene LevelScene", quit);
        Assert.DoesNotContain("PlayPanel", quit);
    }

    static string Candies(string screen)
    {
        return string.Join(",", Regex.Matches(screen, "render \\[(CandySprite\\d|Skil\\w+)\\]").Select(m => m.Groups[1].Value).OrderBy(x => x));
    }

    // Debug1 (a debug button of the level screen) lets any swap through without a run: no move is spent, nothing
    // clears; pressed again, the same swaps are played by the rules. Level 1's file lays out its rows 0 to 2
    // (they begin A A C, D E A, B C D): the first swap makes no run and stays, so the second (the guide's) makes
    // none either; by the rules the first then makes A A A.
    [Fact]
    public void Debug1SwapsFreelyUntilPressedAgain()
    {
        string[] swaps = { "drag 0 0 0 0.76", "wait 0.6", "drag 1.52 0 1.52 0.76", "wait 2" };
        using (HostRun.Session session = new HostRun("--seed", "1").Start())
        {
            string before = session.Send("wait 5", HostRun.SkipGuide, "wait 1", "screen");
            string free = session.Send(new[] { "call Canvas/GamePanelUI Debug1" }.Concat(swaps).Concat(new[] { "screen" }).ToArray());
            string played = session.Send(new[] { "call Canvas/GamePanelUI Debug1" }.Concat(swaps).Concat(new[] { "screen" }).ToArray());
            Assert.Equal(Moves(before), Moves(free));
            Assert.Equal(Candies(before), Candies(free));
            Assert.True(int.Parse(Moves(played)) < int.Parse(Moves(free)));
        }
    }
}
