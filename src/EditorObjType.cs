// What a level editor brush places.
public enum EditorObjType
{
    NONE,
    OBJ,
    OBJDROP,
    SUB,
    BARRIER,
    ICE,
    TOP,
    TRANSFER,
    TRANSFER2,
    SKILL
}
