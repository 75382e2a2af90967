// The columns of the GameSub table that DataGameSub reads (column = value); the data defines none yet.
public enum GameSubType
{
}
