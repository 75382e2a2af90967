using Xunit;

// A level chosen on the map starts through the loading scene, with its overlay, into the game scene.
public class SceneChangeTests
{
    [Fact]
    public void StartingALevelGoesThroughTheLoadingSceneIntoTheGame()
    {
        string output = HostRun.Returning().Run("wait 4", HostRun.SelectLevel(1), "wait 1",
            HostRun.StartLevel, "wait 0.03", "screen", "wait 5", "screen", "quit");
        string loading = HostRun.Section(output, "> wait 0.03", "> wait 5");
        string game = HostRun.Section(output, "> wait 5");
        Assert.Contains("scene LoadingScene", loading);
        Assert.Contains("  Loading_img", loading);
        Assert.Contains("scene GameScene", game);
        Assert.DoesNotContain("  Loading_img", game);
        Assert.DoesNotContain("<MusicClips1>", game);
        Assert.Matches("MusicController\\n  audiosource <[^,>]+>", game);
    }
}
