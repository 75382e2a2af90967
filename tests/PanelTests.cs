/*
 * Each test opens panels on a returning host, by the F key or a UI call, and checks which panel
 * names appear in the screen dumps before and after a button is clicked.
 */
using Xunit;

// The panel framework through the running game: F on the map opens the quit panel, its buttons close it or end the game.
public class PanelTests
{
    [Fact]
    public void FOnTheMapOpensTheQuitPanelAndKeepClosesIt()
    {
        string output = HostRun.Returning().Run("wait 4", "key F", "wait 1", "screen", "click Canvas/GameQuitPanel/bgImage/keepButton", "wait 1", "screen", "quit");
        string opened = HostRun.Section(output, "> screen", "> click");
        string closed = HostRun.Section(output, "> screen", null, "> click");
        Assert.Contains("  GameQuitPanel", opened);
        Assert.Contains("CenterText \"Do you want to quit the game?\"", opened);
        Assert.DoesNotContain("GameQuitPanel", closed);
    }

    [Fact]
    public void QuitOnTheQuitPanelEndsTheGame()
    {
        string output = HostRun.Returning().Run("wait 4", "key F", "wait 1", "click Canvas/GameQuitPanel/bgImage/QuitButton", "wait 1", "screen");
        // Quit ends the game, so the host never echoes the following wait command.
        Assert.DoesNotContain("> wait 1", HostRun.Section(output, "> click"));
    }

    [Fact]
    public void APanelOpenedOverAnotherClosesBackToIt()
    {
        string output = HostRun.Returning().Run("wait 4", "call LevelSceneUI OpenSettingUI", "wait 1", "click Canvas/SettingPanel/Panel_ft/bg_ft/S_PrpButton",
            "wait 1", "screen", "click Canvas/PrivacyPolicyPanel/BgImage/S_CloseButton", "wait 1", "screen", "quit");
        string both = HostRun.Section(output, "> screen", "> click");
        // The later screen, after the privacy panel's close button.
        string after = HostRun.Section(output, "> screen", null, "> click Canvas/PrivacyPolicyPanel");
        Assert.Contains("  SettingPanel", both);
        Assert.Contains("  PrivacyPolicyPanel", both);
        Assert.Contains("  SettingPanel", after);
        Assert.DoesNotContain("PrivacyPolicyPanel", after);
    }
}
