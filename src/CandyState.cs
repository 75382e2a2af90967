// Where a candy is in its move and removal.
public enum CandyState
{
    NONE,
    WAIT,
    MOVE,
    MOVING,
    WAITREMOVE,
    REMOVE,
    REMOVING,
    REMOVEEND
}
