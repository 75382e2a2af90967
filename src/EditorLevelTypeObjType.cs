// The state of a level-type button in the level editor.
public enum EditorLevelTypeObjType
{
    NONE,
    SELECT
}
