/*
 * Picks German through the Setting panel of a returning player, checks two relabelled texts, then
 * starts the host again on the same folder and checks that the label is still German.
 */
using Xunit;

// A language chosen in Setting relabels the screen and is kept for the next launch.
public class LanguageTests
{
    const string OpenLanguages = "click Canvas/SettingPanel/Panel_ft/bg_ft/S_LanguageButton";

    [Fact]
    public void ALanguageChosenInSettingRelabelsTheScreenAndSurvivesARestart()
    {
        var host = HostRun.Returning();
        string output = host.Run("wait 4", "call LevelSceneUI OpenSettingUI", "wait 1", OpenLanguages, "wait 1",
            "call Canvas/SelectLanguagePanel SelectGerman true", "click Canvas/SelectLanguagePanel/BgImage/S_CloseButton", "wait 1", "screen", "quit");
        string screen = HostRun.Section(output, "> screen");
        Assert.Contains("Setting_Set \"Einstellungen\"", screen);
        Assert.Contains("Setting_Music \"Musik\"", screen);

        // The same HostRun keeps its Folder and prefs.txt, so this second process starts from what
        // the first one saved.
        output = host.Run("wait 4", "call LevelSceneUI OpenSettingUI", "wait 1", "screen", "quit");
        Assert.DoesNotContain("Exception", output);
        Assert.Contains("Setting_Set \"Einstellungen\"", HostRun.Section(output, "> screen"));
    }
}
