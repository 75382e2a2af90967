using System.Text.RegularExpressions;
using Xunit;

// J8, J9, J11, J12, J15, J16, J18, J20, J6, J44: playing a level as a player does, through the host.
public class LevelTests
{
    const string Level1 = "call MapController/MapScrollView/MapBtnParObj(Clone)/1 SelectLevel";
    const string Level3 = "call MapController/MapScrollView/MapBtnParObj(Clone)/3 SelectLevel";
    const string Start = "click Canvas/PlayPanel/bg/StartButton";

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
}
