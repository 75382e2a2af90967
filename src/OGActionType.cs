// The Facebook request kinds: asking for lives, sending lives, passing a turn.
public enum OGActionType
{
    ASKFOR,
    SEND,
    TURN
}
