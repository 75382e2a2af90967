// A level's kind, from the level file's Objective.levelTpye.
public enum LevelsType
{
    COMMON,
    TIGER,
    WOLF
}
