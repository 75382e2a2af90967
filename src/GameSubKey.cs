// The rows of the GameSub table that DataGameSub reads (row = value + 2); the data defines none yet.
public enum GameSubKey
{
}
