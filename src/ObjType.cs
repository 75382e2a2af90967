// The board layer an object belongs to.
public enum ObjType
{
    NONE,
    CANDY,
    BARRIER,
    ICE,
    TOP
}
