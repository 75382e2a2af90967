// The start: does the engine's part for the game (builds the scenes, runs frames, feeds input) and reads
// commands, one a line, from standard input or from the file given with --script.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnitySceneManager = UnityEngine.SceneManagement.SceneManager;

public static class Program
{
    // The scene table: each scene's root objects, each holding the game component of the same name.
    // Main Camera and Canvas are in every scene (panels open under the Canvas); a name with no such class is an empty object.
    static readonly Dictionary<string, string[]> SceneTable = new Dictionary<string, string[]>
    {
        { "BeginLoad", new[] { "GameController", "GameControllerStart", "InitGame", "MusicController", "SoundController",
            "BaseUIAnimation", "GamePush", "AdManager", "LoadingSceneUI", "PayManager", "FireBase", "BeginLoad" } },
        { "LoadingScene", new[] { "LoadingScene" } },
        { "MainScene", new[] { "MainScene" } },
        { "LevelScene", new[] { "LevelScene", "MapController", "LevelSceneUI" } },
        { "GameScene", new[] { "GameSceneUI", "GameLogic", "PassLevel", "CandySpawner", "GribSpawner", "TopSpawner", "EffectSpawner",
            "RemoveControlle", "DropController", "SkillLevel", "GameUI", "SkillBg", "CandyShuffleParent", "Guide", "SpriteGirl", "pandaSkill", "TopParent1" } },
        { "LevelEditor", new[] { "LevelEditor", "EditorLevelType" } },
    };

    // The values the scene files would have given a root object's fields, where the game reads them before setting them,
    // or left empty where the game fills the field itself (a blank there would act as a live object).
    static readonly Dictionary<string, Action<GameObject>> SceneValues = new Dictionary<string, Action<GameObject>>
    {
        { "LoadingSceneUI", go => go.GetComponent<LoadingSceneUI>().isForEver = true },
        { "PassLevel", go => go.GetComponent<PassLevel>().GbNumberText.text = "0" },
        // The panda icon sits beside the board, below its bottom-left cell, not over it.
        { "pandaSkill", go => go.transform.position = new Vector3(-1.5f, -1.5f, 0f) },
        { "Guide", go => { Guide guide = go.GetComponent<Guide>(); guide.GuideUIScript.gameObject.SetActive(false); guide.GuideUIScript = null; guide.GuideUIObj = Resources.Load<GameObject>("Art/UI/Prefab/GuideUI"); } },
        // The editor's dropdowns list the layers and the level types in the order the code reads them; a layer or level type
        // chosen shows its palette or goal editor; the cells painted on take a tap.
        { "LevelEditor", go =>
            {
                LevelEditor editor = go.GetComponent<LevelEditor>();
                string[] layers = { "地形", "雪糕", "传送门", "障碍物", "糖果", "掉落糖果", "顶部", "技能" };
                editor.dropdown.options = layers.Select(t => new Dropdown.OptionData(t)).ToList();
                editor.dropdown2.options = layers.Select(t => new Dropdown.OptionData(t)).ToList();
                editor.leveldropdown.options = new[] { "订单类型", "饼干关卡", "雪糕关卡", "巧克力关卡", "狼关卡", "老虎关卡", "收集地板" }.Select(t => new Dropdown.OptionData(t)).ToList();
                editor.dropdown.onValueChanged.AddListener(i => editor.changeType());
                editor.leveldropdown.onValueChanged.AddListener(i => editor.changeLevelType());
                editor.CellPrefab.AddComponent<BoxCollider2D>().size = new Vector2(DataManager.CandySzie, DataManager.CandySzie);
                editor.IcePrefab.AddComponent<BoxCollider2D>().size = new Vector2(DataManager.CandySzie, DataManager.CandySzie);
            } },
        { "EditorLevelType", go =>
            {
                EditorLevelType levelType = go.GetComponent<EditorLevelType>();
                levelType.LevelSelect.AddComponent<EditorLevelSelect>();
                levelType.LevelSelect.SetActive(false);
                foreach (EditorLevelTypeObj blank in levelType.dindanArray.Concat(levelType.laohuArray).Concat(levelType.mubiaoArray)) blank.gameObject.SetActive(false);
                levelType.dindanArray = levelType.laohuArray = levelType.mubiaoArray = new EditorLevelTypeObj[0];
            } },
    };

    static readonly Assembly GameAssembly = typeof(UI).Assembly;

    public static int Main(string[] args)
    {
        string script = null;
        string firstScene = "BeginLoad";
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--prefs") PlayerPrefs.FilePath = args[++i];
            else if (args[i] == "--script") script = args[++i];
            else if (args[i] == "--android") Application.platform = RuntimePlatform.Android;
            else if (args[i] == "--scene") firstScene = args[++i];
            else if (args[i] == "--seed") UnityEngine.Random.InitState(int.Parse(args[++i]));
        }
        foreach (var scene in SceneTable)
        {
            string[] roots = scene.Value;
            UnitySceneManager.Scenes[scene.Key] = () => BuildScene(roots);
        }
        UnitySceneManager.LoadScene("BeginLoad");
        EngineLoop.Step();
        if (firstScene != "BeginLoad")
        {
            // Another scene opens after the boot scene's first frame, with the boot scene's DontDestroyOnLoad objects, as a player has them.
            UnitySceneManager.LoadScene(firstScene);
            EngineLoop.Step();
        }

        TextReader input = script == null ? System.Console.In : new StreamReader(script);
        string line;
        while (!EngineLoop.QuitRequested && (line = input.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            System.Console.WriteLine("> " + line);
            try
            {
                Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception e)
            {
                System.Console.WriteLine("host: " + (e.TargetSite?.DeclaringType == typeof(Program) ? e.Message : e.ToString()));
            }
        }
        if (!EngineLoop.QuitRequested) Application.Quit();
        System.Console.WriteLine("host: quit");
        return 0;
    }

    static void BuildScene(string[] roots)
    {
        EngineLoop.SceneObject("Main Camera", typeof(Camera)).tag = "MainCamera";
        EngineLoop.SceneObject("Canvas", typeof(Canvas));
        foreach (string name in roots)
        {
            Type type = GameAssembly.GetType(name);
            Action<GameObject> values;
            SceneValues.TryGetValue(name, out values);
            EngineLoop.SceneObject(name, values, type == null ? new Type[0] : new[] { type });
        }
    }

    static void Run(string[] cmd)
    {
        switch (cmd[0])
        {
            case "wait":
                EngineLoop.Run(float.Parse(cmd[1], System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "click":
                EventSystem.SimulateClick(Find(cmd[1]));
                EngineLoop.Step();
                break;
            case "call":
                Call(Find(cmd[1]), cmd[2], cmd.Skip(3).ToArray());
                EngineLoop.Step();
                break;
            case "type":
                Find(cmd[1]).GetComponent<InputField>().text = string.Join(" ", cmd.Skip(2));
                break;
            case "tap":
                Press(new Vector3(F(cmd[1]), F(cmd[2]), 0), new Vector3(F(cmd[1]), F(cmd[2]), 0));
                break;
            case "drag":
                Press(new Vector3(F(cmd[1]), F(cmd[2]), 0), new Vector3(F(cmd[3]), F(cmd[4]), 0));
                break;
            case "dragobj":
                Press(Find(cmd[1]).transform.position, Find(cmd[2]).transform.position);
                break;
            case "key":
                Input.SimulateKey((KeyCode)Enum.Parse(typeof(KeyCode), cmd[1]));
                EngineLoop.Step();
                break;
            case "screen":
                System.Console.WriteLine("scene " + UnitySceneManager.ActiveSceneName);
                foreach (GameObject root in EngineLoop.Roots())
                {
                    Show(root.transform, 0);
                }
                break;
            case "prefs":
                foreach (var kv in PlayerPrefs.AllForHost().OrderBy(kv => kv.Key))
                {
                    System.Console.WriteLine("pref " + kv.Key + "=" + kv.Value);
                }
                break;
            case "pause":
                EngineLoop.Pause(true);
                break;
            case "resume":
                EngineLoop.Pause(false);
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                System.Console.WriteLine("host: unknown command " + cmd[0]);
                break;
        }
    }

    static float F(string s)
    {
        return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
    }

    // A press at one point, moved to another over a few frames, then released.
    static void Press(Vector3 from, Vector3 to)
    {
        Input.SimulateMouse(from, true);
        EngineLoop.Step();
        for (int i = 1; i <= 4; i++)
        {
            Input.SimulateMouse(from + (to - from) * (i / 4f), true);
            EngineLoop.Step();
        }
        Input.SimulateMouse(to, false);
        EngineLoop.Step();
    }

    // An active object by its path from a root, e.g. "Canvas/GameQuitPanel/QuitButton"; NAME[N] is the N-th (from 0) of the
    // active children of that name.
    static GameObject Find(string path)
    {
        // Walks the children by name rather than Transform.Find, which makes missing children on placeholders.
        IEnumerable<Transform> level = EngineLoop.Roots().Select(r => r.transform);
        Transform found = null;
        foreach (string part in path.Split('/'))
        {
            int n = part.EndsWith("]") ? part.LastIndexOf('[') : -1;
            string name = n > 0 ? part.Substring(0, n) : part;
            found = level.Where(t => t.name == name && t.gameObject.activeInHierarchy).Skip(n > 0 ? int.Parse(part.Substring(n + 1, part.Length - n - 2)) : 0).FirstOrDefault();
            if (found == null) throw new Exception("no active object " + path);
            level = found.Cast<Transform>();
        }
        return found.gameObject;
    }

    // Calls the public method of that name on the first component that has it (a button the scene wired to it).
    static void Call(GameObject go, string method, string[] args)
    {
        foreach (Component c in go.GetComponents<Component>())
        {
            MethodInfo m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m != null)
            {
                object[] values = m.GetParameters().Select((p, i) => Convert.ChangeType(args[i], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                try
                {
                    m.Invoke(c, values);
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
                return;
            }
        }
        throw new Exception("no method " + method + " on " + go.name);
    }

    static void Show(Transform t, int depth)
    {
        if (!t.gameObject.activeInHierarchy) return;
        string line = new string(' ', depth * 2) + t.name;
        Text text = t.GetComponents<Component>().OfType<Text>().FirstOrDefault();
        if (text != null && !string.IsNullOrEmpty(text.text)) line += " \"" + text.text + "\"";
        Image image = t.GetComponents<Component>().OfType<Image>().FirstOrDefault();
        if (image != null && image.sprite != null) line += " [" + image.sprite.name + "]";
        SpriteRenderer sprite = t.GetComponents<Component>().OfType<SpriteRenderer>().FirstOrDefault();
        if (sprite != null && sprite.sprite != null) line += " [" + sprite.sprite.name + "]";
        AudioSource audio = t.GetComponents<Component>().OfType<AudioSource>().FirstOrDefault();
        if (audio != null && audio.isPlaying) line += " <" + audio.clip.name + (audio.mute ? ", muted>" : ">");
        System.Console.WriteLine(line);
        foreach (Transform child in t)
        {
            Show(child, depth + 1);
        }
    }
}
