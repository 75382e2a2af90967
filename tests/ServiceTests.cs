/*
 * The Android runs log each call to the activity as currentActivity text; IndexOf finds such a
 * call after a given output position and returns its index, so chained calls check the order of
 * the hand-offs. AndroidLevel runs one level start, pause and resume once, and two tests read its
 * output. SaveAndLoad drives the settings panel's cloud save and load, each confirmed on the
 * notice panel. Callbacks that would come from the device, such as a watched video, are sent as
 * direct calls.
 */
using System;
using Xunit;

// The hand-offs to the outside services (the Android activity logs each call; nobody is signed in,
// no video plays, so the native side's callback is sent as the device would).
public class ServiceTests
{
    // A level started, paused and resumed on an Android device.
    static readonly Lazy<string> AndroidLevel = new Lazy<string>(() => HostRun.Returning("--android").Run("wait 4",
        HostRun.SelectLevel(1), "wait 1", HostRun.StartLevel, "wait 5", HostRun.SkipGuide, "wait 1",
        "key Escape", "wait 1", "click Canvas/PausePanel/Resume", "wait 1", "quit"));

    /// <summary>
    /// Fails naming the call and the start index when it is missing; the returned index lets the
    /// next search begin after it.
    /// </summary>
    static int IndexOf(string output, string call, int from = 0)
    {
        int i = output.IndexOf("currentActivity." + call, from);
        Assert.True(i >= 0, call + " not called after " + from);
        return i;
    }

    [Fact]
    public void BannersHideForTheLoadingAndShowInTheLevelAndPauseSwapsThemForTheCentreBanner()
    {
        string output = AndroidLevel.Value;
        // The search begins at the echo of the start panel click, so only the hide for the loading
        // is found.
        int loading = IndexOf(output, "hideBanner()", output.IndexOf("> click Canvas/PlayPanel"));
        IndexOf(output, "HideCenterBanner()", loading);
        int level = IndexOf(output, "showBanner()", loading);
        int pause = IndexOf(output, "PlayCenterBanner()", output.IndexOf("> key Escape"));
        IndexOf(output, "hideBanner()", pause);
        int resume = IndexOf(output, "HideCenterBanner()", output.IndexOf("> click Canvas/PausePanel/Resume"));
        IndexOf(output, "showBanner()", resume);
        // The level's banner shows before the pause swaps it.
        Assert.True(level < pause);
    }

    [Fact]
    public void TheLevelStartAndPauseAreReportedToAnalytics()
    {
        string output = AndroidLevel.Value;
        // With no start index, any point of the run counts.
        IndexOf(output, "upLaunchDataForFirebase(2)");
        int start = IndexOf(output, "upSceneDataForFirebase(2, ", output.IndexOf("> click Canvas/PlayPanel"));
        IndexOf(output, "GAEvent(Level:InGame:Level_1)", start);
        IndexOf(output, "upLevelDataForFirebase(1, 1, ", start);
        IndexOf(output, "UpDataUserOption(1, 1, ", start);
        // A pause reports code 5 for level 1 after the Escape key.
        int pause = IndexOf(output, "upLevelDataForFirebase(5, 1, ", output.IndexOf("> key Escape"));
        IndexOf(output, "GAEvent(Level:Pause:Level_1)", pause);
    }

    [Fact]
    public void OnADesktopNothingIsHandedToTheAndroidActivity()
    {
        string output = HostRun.Returning().Run("wait 4", HostRun.SelectLevel(1), "wait 1",
            HostRun.StartLevel, "wait 5", HostRun.SkipGuide, "wait 1", "key F", "wait 1", "screen", "quit");
        Assert.Contains("  PausePanel", output);
        // No Android calls are logged at all on a desktop run.
        Assert.DoesNotContain("AndroidJava", output);
    }

    // Achievements asked for while signed out start the sign-in instead, and so does the leaderboard.
    [Fact]
    public void GooglePlayAchievementsAndLeaderboardAskForSignInFirst()
    {
        const string panel = "Canvas/LoginPanel/bg/SignOutPanel/";
        string output = HostRun.Returning("--android").Run("wait 4", "call LevelSceneUI OpenLogin", "wait 1", "click " + panel + "chengjiuBtn1", "wait 1",
            "click " + panel + "paihangBtn1", "wait 1", "quit");
        IndexOf(output, "CheckLogin()", output.IndexOf("> call LevelSceneUI OpenLogin"));
        IndexOf(output, "signIn()", output.IndexOf("> click " + panel + "chengjiuBtn1"));
        IndexOf(output, "signIn()", output.IndexOf("> click " + panel + "paihangBtn1"));
        // Signed out, neither screen is ever shown.
        Assert.DoesNotContain("showAchievements", output);
        Assert.DoesNotContain("showLeaderboard", output);
    }

    // The map's free reward: the video is asked for, and the native side reports it watched.
    [Fact]
    public void AWatchedVideoGivesTheNextAwardOfTheCatalogue()
    {
        // The VideoCallBack call stands for the device reporting the AdFree video watched.
        string output = HostRun.Returning("--android").Run("wait 4", "call LevelSceneUI OpenAdFree", "wait 1", "call PayManager VideoCallBack AdFree", "wait 2", "prefs", "quit");
        IndexOf(output, "showVideo(AdFree)");
        // The first award of Data/AwardCatalogue is one spoon, on top of the first launch's one.
        Assert.Contains("pref skill_spoon=2", output);
        // The catalogue position moves past the first award.
        Assert.Contains("pref db_AwardCatalogueNumber=1", output);
        Assert.Contains("pref db_AdPointTime=", output);
    }

    /// <summary>
    /// Save and load each open a notice whose OK button confirms; the screen between them shows
    /// whether the save's notice closed.
    /// </summary>
    static string SaveAndLoad(HostRun host)
    {
        const string settings = "Canvas/SettingPanel/Panel_ft/bg_ft/";
        return host.Run("wait 4", "call LevelSceneUI OpenSettingUI", "wait 1", "click " + settings + "S_SaveButton", "wait 1", "click Canvas/NoticePanel/bg/OKButton", "wait 1", "screen",
            "click " + settings + "S_LoadButton", "wait 1", "click Canvas/NoticePanel/bg/OKButton", "wait 1", "quit");
    }

    [Fact]
    public void CloudSaveUploadsThePassedLevelsAndLoadAsksForThemWithAGoogleId()
    {
        HostRun host = HostRun.Returning("--android").Pref("DB_GoogleID", "g1").Pref("DB_iNowPassLevelID", 1).Pref("DB_LevelStar_1", 3).Pref("DB_LevelScore_1", 900);
        string output = SaveAndLoad(host);
        // The upload carries the Google id and the seeded level, stars and score: g1, 1, 3, 900.
        IndexOf(output, "UnityUpdateScore(g1, 1, 3, 900)");
        // With an id, the save's notice closes after OK.
        Assert.DoesNotContain("NoticePanel", HostRun.Section(output, "> screen", "> click"));
        IndexOf(output, "DownLoadGoogleScore(g1)", output.IndexOf("> click Canvas/SettingPanel/Panel_ft/bg_ft/S_LoadButton"));
    }

    [Fact]
    public void CloudSaveWithoutAGoogleIdUploadsNothingAndKeepsTheNotice()
    {
        HostRun host = HostRun.Returning("--android").Pref("DB_iNowPassLevelID", 1).Pref("DB_LevelStar_1", 3).Pref("DB_LevelScore_1", 900);
        string output = SaveAndLoad(host);
        // Without an id, the notice is still open after OK and no upload or download is asked for.
        Assert.Contains("  NoticePanel", HostRun.Section(output, "> screen", "> click"));
        Assert.DoesNotContain("UnityUpdateScore", output);
        Assert.DoesNotContain("DownLoadGoogleScore", output);
    }
}
