using System.IO;
using Xunit;

// A level loaded into the editor, painted (holes in the floor too), a layer deleted, its moves and goal set, saved and played.
public class LevelEditorTests
{
    [Fact]
    public void AnEditedLevelIsSavedAndPlayed()
    {
        var host = new HostRun();
        string output = host.Run("wait 4", "call Canvas/GamePanelUI PlayLevelEditor", "wait 1",
            "type LevelEditor/level 3", "call LevelEditor selectLoadLevel", "wait 1",
            // a plain candy painted on the candy layer, which is then deleted
            "call LevelEditor/dropdown set_value 4", "call LevelEditor/objPar/mGameObj(Clone)[3] SelectObj", "tap 2.28 2.28",
            "call LevelEditor/dropdown2 set_value 4", "call LevelEditor deleteLevelData",
            // a striped candy at row 1 column 1, a cookie at row 1 column 2
            "call LevelEditor/dropdown set_value 7", "call LevelEditor/skillTr/mGameObj(Clone) SelectObj", "tap 0.76 0.76",
            "call LevelEditor/dropdown set_value 3", "call LevelEditor/barrierTr/mGameObj(Clone)[1] SelectObj", "tap 1.52 0.76",
            // two holes in the floor at row 2, columns 3 and 4
            "call LevelEditor/dropdown set_value 0", "call LevelEditor/subTr/mGameObj(Clone)[1] SelectObj", "tap 2.28 1.52", "tap 3.04 1.52",
            // 33 moves; the goal: 10 of candy C
            "type LevelEditor/move 33", "call LevelEditor changeLevelType",
            "call LevelEditor/dingdanTr/levelTypePrefab(Clone) Select", "wait 0.1",
            "call EditorLevelType/LevelSelect/mGameObj(Clone)[2] select",
            "type LevelEditor/dingdanTr/levelTypePrefab(Clone)/numField 10",
            "type LevelEditor/level 3_1", "call LevelEditor SaveLevel", "type LevelEditor/level 3", "call LevelEditor SaveLevel",
            // with the floor layer deleted, every cell is saved as plain floor
            "call LevelEditor/dropdown2 set_value 0", "call LevelEditor deleteLevelData", "type LevelEditor/level 3_2", "call LevelEditor SaveLevel",
            "call LevelEditor PlayLevel", "wait 3", "screen", "quit");
        string saved = File.ReadAllText(Path.Combine(host.Folder, "Data/Resources/Data/level/lv3_1.txt"));
        Assert.Contains("\"imove\":33", saved);
        Assert.Contains("[\"@#@#0#@#\",\"A#1#0#@#\",\"@#@#0#@#\"", saved);
        Assert.Contains("[\"N#0#\",\"N#0#\",\"CO1#0#\",\"N#0#\"", saved);
        Assert.DoesNotContain("C#@#0#@#", saved);
        Assert.Contains("[\"X#@#0#@#\",\"X#@#0#@#\",\"X#@#0#@#\",\"N#@#0#@#\",\"N#@#0#@#\",\"X#@#0#@#\",\"X#@#0#@#\"]", saved);
        Assert.True(File.Exists(Path.Combine(host.Folder, "Data/Resources/Data/level/lv3.txt")));
        Assert.Contains("[\"X#@#0#@#\",\"X#@#0#@#\",\"X#@#0#@#\",\"X#@#0#@#\",\"X#@#0#@#\",\"X#@#0#@#\",\"X#@#0#@#\"]",
            File.ReadAllText(Path.Combine(host.Folder, "Data/Resources/Data/level/lv3_2.txt")));
        string game = HostRun.Section(output, "> screen");
        Assert.Contains("scene GameScene", game);
        Assert.Contains("imovetext \"33\"", game);
        Assert.Contains("TargetNumObj(Clone) \"10\" [CandySprite2]", game);
        Assert.Contains("render [Skill_H0]", game);
        Assert.Contains("BarrierPrefab(Clone) [BarrierSprite0]", game);
        Assert.Equal(47, game.Split("CellPrefab(Clone)").Length - 1);
        Assert.Equal(47, game.Split("CandyPrefab(Clone)").Length - 1);
    }
}
