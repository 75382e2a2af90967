// The direction of a swap that would make a match.
public enum OrientationType
{
    UP,
    DOWN,
    LEFT,
    RIGHT
}
