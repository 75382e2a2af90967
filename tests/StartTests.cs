using Xunit;

// The first and later launches, through the host as a player starts the game.
public class StartTests
{
    [Fact]
    public void FirstLaunchGrantsTheStartingSkillsAndGoesIntoALevel()
    {
        var host = new HostRun();
        string output = host.Run("wait 4", "screen", "prefs", "quit");
        Assert.Contains("scene GameScene", output);
        Assert.Contains("pref DB_FirstLogin=1", output);
        Assert.Contains("pref DB_SkillOpen_0=1", output);
        Assert.Contains("pref skill_spoon=1", output);
    }

    [Fact]
    public void SecondLaunchGoesToTheMap()
    {
        string output = HostRun.Returning().Run("wait 4", "screen", "prefs", "quit");
        Assert.Contains("scene LevelScene", output);
        Assert.Contains("audiosource <MusicClips1>", output);
        // The first-run grants are given once.
        Assert.Contains("pref skill_spoon=1", output);
        Assert.Contains("pref skill_play1=1", output);
    }
}
