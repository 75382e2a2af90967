/*
 * Each test starts a returning host with seeded prefs, calls UI methods or clicks object paths,
 * and reads sections of the screen dumps and the printed prefs. Running twice on one host checks
 * that a setting persists across launches. BuyStartBooster shares the setup of the two booster
 * purchase tests, which differ only in the gold given. The Rate us test uses a session to keep one
 * game running while it spends spoons and sweeps to a win.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

// The map and its panels, through the host as a player taps them.
public class MapTests
{
    [Fact]
    public void MusicAndSoundSwitchedOffStayOffAtTheNextStart()
    {
        HostRun host = HostRun.Returning();
        string off = host.Run("wait 4", "call LevelSceneUI OpenSettingUI", "wait 1", "click Canvas/SettingPanel/Panel_ft/bg_ft/S_Muisc_Button2",
            "click Canvas/SettingPanel/Panel_ft/bg_ft/S_Sound_Button2", "wait 1", "screen", "quit");
        // The second launch on the same host shows whether the switches were saved.
        string next = host.Run("wait 4", "call LevelSceneUI OpenSettingUI", "wait 1", "screen", "prefs", "quit");
        Assert.Contains("audiosource <MusicClips1, muted>", off);
        Assert.Contains("audiosource <MusicClips1, muted>", next);
        Assert.Contains("S_Muisc_Button_Image_ft [settings_btn_Audio_off]", next);
        Assert.Contains("S_Sound_Button_Image_ft [settings_btn_Sound_off]", next);
        // As this test reads them, 1 marks a switch turned off.
        Assert.Contains("pref MusicSwitch=1", next);
        Assert.Contains("pref SoundSwitch=1", next);
    }

    [Fact]
    public void ALockedLevelDoesNotOpenAndAnOpenOneShowsItsStartPanel()
    {
        string output = HostRun.Returning().Run("wait 4", HostRun.SelectLevel(3), "wait 1", "screen",
            HostRun.SelectLevel(1), "wait 1", "screen", "quit");
        // The first screen, before level 1 is selected: no start panel opened for level 3.
        Assert.DoesNotContain("PlayPanel", HostRun.Section(output, "> screen", "> call"));
        Assert.Contains("Level_Interface_LevelS \"Level 1\"", HostRun.Section(output, "> screen", null, "> " + HostRun.SelectLevel(1)));
    }

    // The start booster 1 tile of level 1's start panel (open once level 7 is passed) with none left opens the booster shop.
    static string BuyStartBooster(int gold)
    {
        // With skill_play1 at 0, tapping the tile opens the booster shop instead of selecting it.
        HostRun host = HostRun.Returning().Pref("DB_iNowPassLevelID", 7).Pref("skill_play1", 0).Pref("db_gold", gold);
        return host.Run("wait 4", HostRun.SelectLevel(1), "wait 1",
            "call Canvas/PlayPanel/SkillFather/S_SkillPlayButton1 ClickSelect", "wait 1", "screen", "click Canvas/BuySkillPanel/bg/BuyButton", "wait 1", "screen", "prefs", "quit");
    }

    [Fact]
    public void ABoosterIsBoughtWithGold()
    {
        string output = BuyStartBooster(1000);
        // Group 2 is the price on the first Gold line among the eight-space lines under BuyButton;
        // for a line Gold "90" it is 90.
        string price = Regex.Match(HostRun.Section(output, "> screen", "> click"), "BuyButton\\n(        .*\\n)*?        Gold \"(\\d+)\"").Groups[2].Value;
        string after = HostRun.Section(output, "> screen", "> prefs", "> click");
        Assert.NotEqual("", price);
        // Gold drops by exactly the price; a price of 90 would leave db_gold=910.
        Assert.Contains("pref db_gold=" + (1000 - int.Parse(price)), output);
        Assert.Contains("pref skill_play1=1", output);
        Assert.DoesNotContain("BuySkillPanel", after);
        // The tile under the start panel now shows the one booster bought.
        Assert.Matches("S_SkillPlayButton1\\n(        .*\\n)*?        SkillCount \"1\"", after);
    }

    [Fact]
    public void ABoosterWithTooLittleGoldOpensTheGoldShop()
    {
        string output = BuyStartBooster(0);
        Assert.Contains("  BuyGoldPanel", HostRun.Section(output, "> screen", "> prefs", "> click"));
        // Without enough gold, no booster is added.
        Assert.Contains("pref skill_play1=0", output);
    }

    // Slot 1 holds challenge 1 (pass a level) done, as a won level leaves it; slot 2 challenge 3, not done.
    [Fact]
    public void ADoneChallengeIsClaimedAndAnotherIsRefreshedForGold()
    {
        // 1Challengepass at 1 marks challenge 1 as done.
        HostRun host = HostRun.Returning().Pref("db_gold", 100).Pref("1Challengepass", 1).Pref("DB_ChallengeID2", 3);
        const string slot = "call Canvas/ChallengePanel/ChallengeFather/ChallengeObj(Clone)";
        string output = host.Run("wait 4", "call LevelSceneUI OpenChallenge", "wait 1", "screen", slot + " Btn1", "wait 3", "screen", slot + " Btn2", "wait 1", "screen", "prefs", "quit");
        string before = HostRun.Section(output, "> screen", "> call");
        // The screen after claiming slot 1.
        string claimed = HostRun.Section(output, "> screen", "> call", slot + " Btn1");
        string refreshed = HostRun.Section(output, "> screen", "> prefs", slot + " Btn2");
        Assert.Contains("objTitle \"Pass 1 new level\"", before);
        Assert.Contains("objTitle \"Earn 3 stars\"", before);
        Assert.DoesNotContain("Pass 1 new level", claimed);
        Assert.Contains("objTitle \"Earn 3 stars\"", claimed);
        Assert.DoesNotContain("Earn 3 stars", refreshed);
        Assert.Contains("ChallengeObj(Clone)", refreshed);
        // The claimed slot is emptied to challenge 0.
        Assert.Contains("pref DB_ChallengeID1=0", output);
        // The refresh replaces challenge 3 with another; which one is not checked.
        Assert.DoesNotContain("pref DB_ChallengeID2=3", output);
        // Claimed: 10 gold and a spoon (challenge 1's rewards); the refresh costs 10 gold.
        Assert.Contains("pref db_gold=100", output);
        // One spoon from the first launch plus the claimed one.
        Assert.Contains("pref skill_spoon=2", output);
    }

    [Fact]
    public void TheDailySignInGivesTheDayOneRewardOnce()
    {
        HostRun host = HostRun.Returning();
        string output = host.Run("wait 4", "call LevelSceneUI OpenSignBtnUI", "wait 1", "screen", "click Canvas/SignPanel/Continue_Button", "wait 4", "screen",
            "call LevelSceneUI OpenSignBtnUI", "wait 1", "screen", "prefs", "quit");
        // The day one reward amount, read from the num text under btn1.
        string reward = Regex.Match(HostRun.Section(output, "> screen", "> click"), "btn1\\n\\s+num \"x(\\d+)\"").Groups[1].Value;
        string signed = HostRun.Section(output, "> screen", "> call", "> click");
        // Only the output after the last reopening of the panel, up to the prefs.
        string again = HostRun.Section(output.Substring(output.LastIndexOf("> call LevelSceneUI")), "> screen", "> prefs");
        Assert.NotEqual("", reward);
        Assert.DoesNotContain("SignPanel", signed);
        // The shown gold equals the reward, so the returning player starts this run with none.
        Assert.Contains("GoldGameParent \"" + reward + "\"", signed);
        Assert.Contains("pref DB_GGQianDaoCount=1", output);
        // Day one now shows its ok mark instead of the continue button.
        Assert.Matches("btn1\\n\\s+ok", again);
        Assert.DoesNotContain("Continue_Button", again);
    }

    // Three spins are used today, so the next costs 50 gold and a second Stop counts no more; with none left a toast says so, then goes.
    [Fact]
    public void ALotterySpinIsPaidWithGoldAndTooLittleGoldShowsAToast()
    {
        // The spin count key carries today's local date as yyyyMMdd, so three spins are already
        // used today.
        HostRun host = HostRun.Returning("--seed", "1").Pref("db_gold", 50).Pref("DB_Lottey_DayNumber" + DateTime.Now.ToString("yyyyMMdd"), 3);
        const string buttons = "Canvas/LotteryPanel/bg_ft/BtLayout/";
        // The second Stop must not count a further spin; the later reopen tries to pay with no
        // gold left.
        string output = host.Run("wait 4", "call LevelSceneUI OpenLotteryUI", "wait 1", "click " + buttons + "pay_Button", "wait 1", "screen",
            "click " + buttons + "Stop_Button", "click " + buttons + "Stop_Button", "wait 8", "prefs", "call LevelSceneUI OpenLotteryUI", "wait 1", "click " + buttons + "pay_Button", "wait 0.5", "screen", "wait 3", "screen", "quit");
        string spinning = HostRun.Section(output, "> screen", "> click");
        string spun = HostRun.Section(output, "> prefs", "> call");
        // The screen half a second after the failed payment, while the toast is up.
        string toast = HostRun.Section(output, "> screen", "> wait", "> wait 0.5");
        Assert.Matches("BtLayout\\n\\s+Stop_Button\\n", spinning);
        Assert.Contains("pref FB_costcoin" + DateTime.Now.ToString("yyyyMMdd") + "=50", spun);
        // The count goes from 3 to 4 despite the two Stop clicks.
        Assert.Contains("pref DB_Lottey_DayNumber" + DateTime.Now.ToString("yyyyMMdd") + "=4", spun);
        Assert.Contains("text \"    Not enough gold.    \"", toast);
        // The last screen, three seconds later: the toast is gone.
        Assert.DoesNotContain("Not enough gold.", HostRun.Section(output, "> screen", null, "> wait 3"));
    }

    // Level 20 won with level 19 passed: back on the map Rate us opens before the next level's start panel, and Rate hands
    // the store page on and saves that the player rated. Spoons under the two cakes (columns 2 and 4) bring them down.
    [Fact]
    public void WinningLevel20OpensRateUsAndRateOpensTheStorePage()
    {
        // Passing level 19 opens level 20; the 12 spoons cover six uses in each of two columns.
        HostRun host = HostRun.Returning("--seed", "11").Pref("DB_iNowPassLevelID", 19).Pref("skill_spoon", 12);
        using (HostRun.Session session = host.Start())
        {
            session.Send("wait 4", "call MapController/MapScrollView/MapBtnParObj(Clone)[1]/20 SelectLevel", "wait 1", HostRun.StartLevel, "wait 6");
            foreach (string x in new[] { "1.52", "3.04" })
            {
                // Cells are 0.76 apart, so x 1.52 and 3.04 are columns 2 and 4, and y 0 is row 0.
                for (int i = 0; i < 6; i++) session.Send("call Canvas/GamePanelUI spoonSkill", "wait 1", "tap " + x + " 0", "wait 1");
            }
            Assert.True(session.SweepUntil("Canvas/TipWinPanel"));
            // The wait lets the win's leftover moves play out before the win screen is closed.
            string map = session.Send("wait 15", "call PassLevel OnWinUIClose", "wait 5", "screen");
            string rated = session.Send("click Canvas/RateUsPanel/bg_ft/RetrytButton", "wait 1", "screen", "prefs");
            // Rate us is on screen with its title, ahead of any start panel.
            Assert.Contains("  RateUsPanel\n    Level_Interface_Level_S_ft \"Rate us\"", map);
            Assert.DoesNotContain("PlayPanel", map);
            Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=com.example.candy.holic", rated);
            Assert.Contains("pref DB_Google_Score=1", rated);
            Assert.DoesNotContain("RateUsPanel", HostRun.Section(rated, "> screen", "> prefs"));
            // Once Rate us closes, the start panel of the next level shows.
            Assert.Contains("Level_Interface_LevelS \"Level 21\"", rated);
        }
    }
}
