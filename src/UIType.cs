// How a panel enters and leaves: normalUI panels slide in and out, STATIC panels are placed at once.
public enum UIType
{
    normalUI,
    STATIC
}
