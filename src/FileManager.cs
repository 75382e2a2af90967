using System.IO;

// Writes the game's text files (the level editor saves its levels with it).
public class FileManager : Singleton<FileManager>
{
    // Writes content to the file name in the folder path: replacing the file, or added to its end when replace is false.
    public void SaveUserData(string name, string content, string path, bool replace)
    {
        Directory.CreateDirectory(path);
        if (replace)
        {
            File.WriteAllText(Path.Combine(path, name), content);
        }
        else
        {
            File.AppendAllText(Path.Combine(path, name), content);
        }
    }
}
