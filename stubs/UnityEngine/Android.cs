// Stand-in for Unity's AndroidJavaClass/AndroidJavaObject: calls are logged and answer empty/false (there is no Java side here).
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        static string Args(object[] args) => string.Join(", ", Array.ConvertAll(args ?? new object[0], a => a?.ToString() ?? "null"));
        static T Empty<T>(string name)
        {
            if (typeof(T) == typeof(string)) return (T)(object)"";
            if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(name);
            return default;
        }

        public void Call(string methodName, params object[] args) => Debug.Log("AndroidJava " + className + "." + methodName + "(" + Args(args) + ")");
        /// <summary>
        /// Returns an empty string, a new object with no Java side, or the default value instead of
        /// a result from Java, which Unity would fetch through JNI.
        /// </summary>
        public T Call<T>(string methodName, params object[] args) { Call(methodName, args); return Empty<T>(className + "." + methodName); }
        public T GetStatic<T>(string fieldName)
        {
            Debug.Log("AndroidJava " + className + "." + fieldName);
            return Empty<T>(fieldName);
        }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
