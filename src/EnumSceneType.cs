// The scenes that SceneManager.ChangeScene moves between; DefaultScene is the value before any change.
public enum EnumSceneType
{
    DefaultScene,
    MainScene,
    LevelScene,
    GameScene,
    LevelEditor
}
