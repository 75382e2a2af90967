using Xunit;

// J42 and the panel framework through the running game: F on the map opens the quit panel, its buttons close it or end the game.
public class PanelTests
{
    [Fact]
    public void FOnTheMapOpensTheQuitPanelAndKeepClosesIt()
    {
        var host = new HostRun();
        host.Run("wait 4", "quit");
        string output = host.Run("wait 4", "key F", "wait 1", "screen", "click Canvas/GameQuitPanel/bgImage/keepButton", "wait 1", "screen", "quit");
        string opened = output.Substring(0, output.IndexOf("> click"));
        string closed = output.Substring(output.IndexOf("> wait 1", output.IndexOf("> click")));
        Assert.Contains("  GameQuitPanel", opened);
        Assert.Contains("CenterText \"Do you want to quit the game?\"", opened);
        Assert.DoesNotContain("GameQuitPanel", closed);
    }

    [Fact]
    public void QuitOnTheQuitPanelEndsTheGame()
    {
        var host = new HostRun();
        host.Run("wait 4", "quit");
        string output = host.Run("wait 4", "key F", "wait 1", "click Canvas/GameQuitPanel/bgImage/QuitButton", "wait 1", "screen");
        Assert.Contains("host: quit", output);
        Assert.DoesNotContain("> screen", output);
    }

    [Fact]
    public void APanelOpenedOverAnotherClosesBackToIt()
    {
        var host = new HostRun();
        host.Run("wait 4", "quit");
        string output = host.Run("wait 4", "call LevelSceneUI OpenSettingUI", "wait 1", "click Canvas/SettingPanel/Panel_ft/bg_ft/S_PrpButton",
            "wait 1", "screen", "click Canvas/PrivacyPolicyPanel/BgImage/S_CloseButton", "wait 1", "screen", "quit");
        string both = output.Substring(0, output.IndexOf("> click Canvas/PrivacyPolicyPanel"));
        string after = output.Substring(output.IndexOf("> wait 1", output.IndexOf("> click Canvas/PrivacyPolicyPanel")));
        Assert.Contains("  SettingPanel", both);
        Assert.Contains("  PrivacyPolicyPanel", both);
        Assert.Contains("  SettingPanel", after);
        Assert.DoesNotContain("PrivacyPolicyPanel", after);
    }
}
