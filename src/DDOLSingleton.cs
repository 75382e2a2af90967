/*
 * Lazily creates a MonoBehaviour singleton. The first Instance read adds a T component to the
 * shared DDOLGameObject, creating that object and marking it DontDestroyOnLoad when none is found,
 * so these singletons share one object. The cached instance is cleared on application quit.
 */
using UnityEngine;

public abstract class DDOLSingleton<T> : MonoBehaviour where T:DDOLSingleton<T>{

    protected static T _Instance;
    protected DDOLSingleton() { }
    public void candy2() { }

    public static T Instance {
        get {
            if (null == _Instance) {
                // Find returns only an active object; a found object is reused without another
                // DontDestroyOnLoad call here.
                GameObject go = GameObject.Find("DDOLGameObject");
                //find不到的话，new an object to attach (T) script
                if (null == go) {
                    go = new GameObject("DDOLGameObject");
                    GameObject.DontDestroyOnLoad(go);
                }
                _Instance = go.AddComponent<T>();
            }

            return _Instance;
        }
    }

    private void OnApplicationQuit() {
        DDOLSingleton<T>._Instance = null;
    }
}
