// Stand-in for Android: shared preferences kept as files in the device's data folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Device
{
    public class SharedPreferences : Java.Lang.Object, ISharedPreferences, ISharedPreferencesEditor
    {
        static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences>();
        readonly string file;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        SharedPreferences(string file)
        {
            this.file = file;
            if (File.Exists(file))
                foreach (var e in XDocument.Load(file).Root.Elements())
                {
                    var v = (string)e.Attribute("value") ?? e.Value;
                    values[(string)e.Attribute("name")] = e.Name == "int" ? int.Parse(v) : e.Name == "boolean" ? bool.Parse(v) : (object)v;
                }
        }

        public static SharedPreferences Get(string name)
        {
            var file = Path.Combine(DeviceState.DataFolder, "shared_prefs", name + ".xml");
            lock (open)
            {
                if (!open.TryGetValue(file, out var p)) open[file] = p = new SharedPreferences(file);
                return p;
            }
        }

        public IDictionary<string, object> All { get { lock (values) return new Dictionary<string, object>(values); } }
        public bool Contains(string key) { lock (values) return values.ContainsKey(key); }
        /// <summary>
        /// A value stored under another type gives defValue here; Android throws
        /// ClassCastException.
        /// </summary>
        T Value<T>(string key, T defValue) { lock (values) return values.TryGetValue(key, out var v) && v is T t ? t : defValue; }
        public string GetString(string key, string defValue) => Value(key, defValue);
        public int GetInt(string key, int defValue) => Value(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Value(key, defValue);

        // One editor for all: changes go straight into the values and are written on Commit or Apply.
        public ISharedPreferencesEditor Edit() => this;
        /// <summary>
        /// Reads see a Put before Commit here; Android keeps an editor's changes hidden until
        /// Commit or Apply.
        /// </summary>
        ISharedPreferencesEditor Put(string key, object value) { lock (values) values[key] = value; return this; }
        public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
        public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
        public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
        public ISharedPreferencesEditor Remove(string key) { lock (values) values.Remove(key); return this; }
        public ISharedPreferencesEditor Clear() { lock (values) values.Clear(); return this; }
        /// <summary>
        /// The file is written before Apply returns, where Android's Apply writes in the
        /// background.
        /// </summary>
        public void Apply() => Commit();
        public bool Commit()
        {
            lock (values)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                new XElement("map", values.Where(kv => kv.Value != null).Select(kv => new XElement(
                    kv.Value is int ? "int" : kv.Value is bool ? "boolean" : "string",
                    new XAttribute("name", kv.Key), new XAttribute("value", kv.Value)))).Save(file);
            }
            return true;
        }
    }
}
