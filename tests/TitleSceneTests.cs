using Xunit;

// The title scene, started with --scene MainScene, routes Play to the first level or to the map.
public class TitleSceneTests
{
    [Fact]
    public void TheTitleScenePlaysIntoTheFirstLevelAndLaterIntoTheMap()
    {
        var host = new HostRun("--scene", "MainScene");
        string output = host.Run("screen", "wait 2", "screen", "quit");
        string title = HostRun.Section(output, "> screen", "> wait 2");
        Assert.Contains("scene MainScene", title);
        Assert.Contains("Common_Start_S \"Play\"", title);
        Assert.Contains("scene GameScene", HostRun.Section(output, "> screen", null, "> wait 2"));

        output = host.Run("key F", "screen", "wait 2", "screen", "quit");
        Assert.Contains("GameQuitPanel", HostRun.Section(output, "> screen", "> wait 2"));
        Assert.Contains("scene LevelScene", HostRun.Section(output, "> screen", null, "> wait 2"));
    }
}
