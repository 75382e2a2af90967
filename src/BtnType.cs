// NONE: a plain button; STATIC: the button shrinks while pressed.
public enum BtnType
{
    NONE,
    STATIC
}
