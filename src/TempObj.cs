// A cell of a many-cell board object when the level editor saves the board: the object's key and the cell's place in it (0 = its origin cell).
public class TempObj
{
    public int index;
    public string key;
}
