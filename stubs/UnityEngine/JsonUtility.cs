// Stand-in for Unity's JsonUtility.FromJson: public fields through System.Text.Json, then OnAfterDeserialize on the receivers (engine is not available here).
using System;
using System.Collections;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            AllowTrailingCommas = true,
            ReadCommentHandling = JsonCommentHandling.Skip,
            NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString,
        };

        public static T FromJson<T>(string json)
        {
            // System.Text.Json also fills public properties and skips private [SerializeField]
            // fields, whereas Unity's JsonUtility does the reverse.
            T result = JsonSerializer.Deserialize<T>(json, options);
            AfterDeserialize(result, 0);
            return result;
        }


        static void AfterDeserialize(object o, int depth)
        {
            if (o == null || depth > 16 || o is string || o.GetType().IsPrimitive) return;
            if (o is IList list) { foreach (var e in list) AfterDeserialize(e, depth + 1); return; }
            foreach (var f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (!f.FieldType.IsPrimitive && !f.FieldType.IsEnum) AfterDeserialize(f.GetValue(o), depth + 1);
            if (o is ISerializationCallbackReceiver r) r.OnAfterDeserialize();
        }
    }
}
