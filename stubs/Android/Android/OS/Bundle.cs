// Stand-in for Android (Mono.Android): Android.OS.Bundle, a map of named values.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }
        public Bundle(Bundle other) { if (other != null) foreach (var kv in other.values) values[kv.Key] = kv.Value; }

        public ICollection<string> KeySet() => new List<string>(values.Keys);
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public void Put(string key, object value) => values[key] = value;
        public Java.Lang.Object Get(string key) => values.TryGetValue(key, out var v) ? v as Java.Lang.Object ?? new Device.JavaValue(v) : null;
        public object GetValue(string key) => values.TryGetValue(key, out var v) ? v : null;
        public void PutString(string key, string value) => values[key] = value;
        /// <summary>
        /// Any value gives its text here; Android gives null for a non-string value.
        /// </summary>
        public string GetString(string key) => values.TryGetValue(key, out var v) ? v?.ToString() : null;
    }
}
