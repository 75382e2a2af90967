// A cell of a many-cell ice piece when the level editor saves the board: the piece's key, index 0 for its origin cell and 1 for the others.
public class TempIceObj
{
    public int index;
    public string key;
}
