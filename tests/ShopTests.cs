/*
 * Each test drives the game through a HostRun player with a script of waits, calls, clicks and
 * typing, then reads the text it prints. HostRun.Section cuts out the part after a marker such as
 * "> prefs" or "> screen", and the asserts check the stored prefs, the screen tree or logged store
 * calls in that part.
 */
using Xunit;

// Through the running game: boosters and gift packs bought with gold, the CD key, the bag, the Facebook join screen.
public class ShopTests
{
    /// <summary>
    /// Every test starts from a fresh returning-player host with the --android argument. The Pay
    /// and CheckCdKey asserts look for currentActivity calls in its output.
    /// </summary>
    static HostRun Player()
    {
        return HostRun.Returning("--android");
    }

    [Fact]
    public void AGiftPackBoughtWithGoldTakesItsPriceAndGrantsItsGoods()
    {
        string output = Player().Pref("db_gold", 200).Run("wait 4", "call LevelSceneUI OpenShop", "wait 1", "click Canvas/BuyGoldPanel/S_GameObject/S_TButton1",
            "click Canvas/BuyGoldPanel/libao/goldbg13/Buygrld11/S_lbButton3", "wait 1", "prefs", "quit");
        string prefs = HostRun.Section(output, "> prefs");
        // Starting from 200 gold, 170 left means this gift pack costs 30.
        Assert.Contains("pref db_gold=170", prefs);
        Assert.Contains("pref skill_spoon=3", prefs);
        Assert.Contains("pref Love5=1", prefs);
    }

    [Fact]
    public void ABoosterBoughtOnTheItemsTabTakesItsGoldPrice()
    {
        // The booster is bought in two steps: ClickBuyDaoju on the first cloned item, then Buy on
        // the ReadBuy confirm.
        string output = Player().Pref("db_gold", 100).Pref("skill_spoon", 0).Run("wait 4", "call LevelSceneUI OpenBuyGoldUI", "wait 1",
            "click Canvas/BuyGoldPanel/S_GameObject/S_TButton", "call Canvas/BuyGoldPanel/daoju/goldbg/Buygrld11/N_Button(Clone) ClickBuyDaoju", "wait 1",
            "call Canvas/ReadBuy Buy", "wait 1", "prefs", "quit");
        string prefs = HostRun.Section(output, "> prefs");
        // Here 100 - 30 = 70, the same 30-gold price as the gift pack.
        Assert.Contains("pref db_gold=70", prefs);
        Assert.Contains("pref skill_spoon=1", prefs);
    }

    [Fact]
    public void AGiftPackShortOfGoldOpensTheGoldPacksAndTakesNothing()
    {
        string output = Player().Pref("db_gold", 5).Run("wait 4", "call LevelSceneUI OpenShop", "wait 1", "click Canvas/BuyGoldPanel/S_GameObject/S_TButton1",
            "click Canvas/BuyGoldPanel/libao/goldbg13/Buygrld11/S_lbButton", "wait 1", "screen", "prefs", "quit");
        string screen = HostRun.Section(output, "> screen", "> prefs");
        // Splitting on the indented name and subtracting one counts its entries. Exactly two
        // BuyGoldPanel entries are expected, because the gold packs open on top of the shop.
        Assert.Equal(2, screen.Split("\n  BuyGoldPanel").Length - 1);
        Assert.Contains("pref db_gold=5", HostRun.Section(output, "> prefs"));
        // The pay-log key must not appear anywhere in the output, so the failed purchase logs
        // nothing.
        Assert.DoesNotContain("PayKeyLogCandyDay_LB1", output);
    }

    [Fact]
    public void AGoldPackPaidInTheStoreEndsUnpaidAndCreditsNothing()
    {
        string output = Player().Pref("db_gold", 5).Run("wait 4", "call LevelSceneUI OpenShop", "wait 1",
            "call Canvas/BuyGoldPanel/bg/goldbg11/goldbg12/Buygrld/Lgold(Clone) Pay", "wait 1", "prefs", "quit");
        // The store call is logged, yet gold stays at 5 because nothing is credited.
        Assert.Contains("currentActivity.Pay(CandyDay_199_01)", output);
        Assert.Contains("pref db_gold=5", HostRun.Section(output, "> prefs"));
    }

    [Fact]
    public void ATypedCdKeyGoesToTheCheckOnceUntilItChanges()
    {
        string output = Player().Run("wait 4", "call LevelSceneUI ClickOpenCdKeyUI", "wait 1", "type Canvas/CdKeyPanel/bg_ft/InputField_ft ABC123",
            "click Canvas/CdKeyPanel/bg_ft/Image_ft/CdKeyButton", "wait 1", "click Canvas/CdKeyPanel/bg_ft/Image_ft/CdKeyButton", "wait 1",
            "type Canvas/CdKeyPanel/bg_ft/InputField_ft XYZ", "click Canvas/CdKeyPanel/bg_ft/Image_ft/CdKeyButton", "wait 1", "quit");
        // The section ends before XYZ is typed, so it covers only the two clicks made with ABC123.
        string typed = HostRun.Section(output, "> call LevelSceneUI ClickOpenCdKeyUI", "> type Canvas/CdKeyPanel/bg_ft/InputField_ft XYZ");
        // Two split pieces means exactly one occurrence: the second click with the same key sends
        // no second check.
        Assert.Equal(2, typed.Split("currentActivity.CheckCdKey(ABC123)").Length);
        Assert.Contains("currentActivity.CheckCdKey(XYZ)", output);
    }

    [Fact]
    public void TheBagListsALivesPackAndItsUseAddsALife()
    {
        // Every booster count is zeroed and Love1 is set to 1, so the first cloned bag slot is
        // expected to be the lives pack.
        string output = Player().Pref("skill_spoon", 0).Pref("skill_xipai", 0).Pref("skill_brush", 0).Pref("skill_dropper", 0).Pref("skill_cream", 0)
            .Pref("skill_play1", 0).Pref("skill_play2", 0).Pref("skill_play3", 0).Pref("Love1", 1).Run("wait 4", "call LevelSceneUI ClickOpenBeibaoUI", "wait 1",
            "call Canvas/BeiBaoPanel/DaojuObjF/DaojuObj(Clone) ClickIcon", "wait 0.5", "screen", "click Canvas/BeiBaoPanel/Panel/bg/UseBtn", "wait 1", "prefs", "quit");
        string screen = HostRun.Section(output, "> screen", "> click");
        Assert.Contains("Icon [boosters_icon_12]", screen);
        Assert.Contains("RemarkName \"Lives pack\"", screen);
        string prefs = HostRun.Section(output, "> prefs");
        // Using the pack drops Love1 from 1 to 0.
        Assert.Contains("pref Love1=0", prefs);
        Assert.Contains("pref DB_LoveCount=6", prefs);
    }

    [Fact]
    public void TheFacebookJoinScreenOpensTheFacebookPage()
    {
        string output = Player().Run("wait 4", "call LevelSceneUI Open_FBFree", "wait 1", "screen", "call Canvas/FaceBookJoinUI Join", "wait 1", "quit");
        Assert.Contains("  FaceBookJoinUI", HostRun.Section(output, "> screen", "> call"));
        // The section starts at the Join call, so the URL must be opened by Join and not earlier.
        Assert.Contains("Application.OpenURL https://social.example/studiopage", HostRun.Section(output, "> call Canvas/FaceBookJoinUI Join"));
    }
}
