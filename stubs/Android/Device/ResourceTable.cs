// Stand-in for Android: the device's resource table: ids <-> names of the app's Resource class and the framework's.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Device
{
    public static class ResourceTable
    {
        static Dictionary<int, string> names;
        static Dictionary<string, int> ids;
        static Dictionary<string, string> strings;
        // Framework ids the app looks up by name that have no public constant.
        static readonly string[] hiddenFrameworkIds = { "action_bar", "action_bar_title", "search_button" };

        static void Load()
        {
            if (names != null) return;
            var n = new Dictionary<int, string>();
            var i = new Dictionary<string, int>();
            // Framework: "android:id/tabhost" etc., names lowered without underscores.
            foreach (var t in typeof(Resource).GetNestedTypes())
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    var name = "android:" + t.Name.ToLowerInvariant() + "/" + Key(f.Name);
                    var value = (int)f.GetValue(null);
                    n[value] = name; i[name] = value;
                }
            for (int k = 0; k < hiddenFrameworkIds.Length; k++)
            {
                n[0x01020100 + k] = "android:id/" + hiddenFrameworkIds[k];
                i["android:id/" + Key(hiddenFrameworkIds[k])] = 0x01020100 + k;
            }
            var app = Device.AppAssembly?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.Namespace == Device.AppAssembly.GetName().Name);
            if (app != null)
                foreach (var t in app.GetNestedTypes())
                    foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        var type = t.Name.ToLowerInvariant() == "attribute" ? "attr" : t.Name.ToLowerInvariant();
                        var value = (int)f.GetValue(null);
                        if (!n.ContainsKey(value)) n[value] = type + "/" + f.Name;
                        i[type + "/" + f.Name] = value;
                    }
            ids = i; names = n;
        }

        static string Key(string name) => name.Replace("_", "").ToLowerInvariant();

        // "layout/offerlist", "id/btn_login", "android:id/tabhost"; null if the id is unknown.
        public static string NameOf(int id) { Load(); return names.TryGetValue(id, out var s) ? s : null; }

        // The entry name alone ("btn_login"), or the id as hex when it has no name.
        public static string EntryName(int id) { var s = NameOf(id); return s == null ? "0x" + id.ToString("x") : s.Substring(s.IndexOf('/') + 1); }

        // The id of a resource by type and name; 0 when there is none, or a loud failure when required.
        public static int IdOf(string type, string name, bool required = false)
        {
            Load();
            if (name.StartsWith("android:")) return FrameworkId(name.Substring(name.IndexOf('/') + 1));
            if (ids.TryGetValue(type + "/" + name, out var v)) return v;
            if (required) throw new InvalidOperationException("missing resource " + type + "/" + name + " in the app's Resource class");
            return 0;
        }

        public static int FrameworkId(string name)
        {
            Load();
            return ids.TryGetValue("android:id/" + Key(name), out var v) ? v : throw new InvalidOperationException("missing framework resource android:id/" + name);
        }

        // Resources.GetIdentifier: "android:id/search_button" or ("action_bar_title", "id", "android").
        public static int GetIdentifier(string name, string defType, string defPackage)
        {
            Load();
            if (name.Contains("/"))
            {
                var colon = name.IndexOf(':');
                if (colon > 0) { defPackage = name.Substring(0, colon); name = name.Substring(colon + 1); }
                defType = name.Substring(0, name.IndexOf('/')); name = name.Substring(name.IndexOf('/') + 1);
            }
            if (defPackage == "android") return ids.TryGetValue("android:" + defType + "/" + Key(name), out var f) ? f : 0;
            return IdOf(defType, name);
        }

        static string ResourcesFolder => Path.Combine(DeviceState.AppFolder ?? ".", "Resources");

        static string Required(string type, int id, string folder, params string[] extensions)
        {
            var name = NameOf(id);
            // Missing ids throw InvalidOperationException and missing files throw
            // FileNotFoundException here, where Android reports an unknown layout, menu or
            // drawable id with Resources.NotFoundException.
            if (name == null || !name.StartsWith(type + "/")) throw new InvalidOperationException("missing resource: no " + type + " with id 0x" + id.ToString("x"));
            foreach (var ext in extensions)
            {
                var path = Path.Combine(ResourcesFolder, folder, name.Substring(type.Length + 1) + ext);
                if (File.Exists(path)) return path;
            }
            throw new FileNotFoundException("missing resource file Resources/" + folder + "/" + name.Substring(type.Length + 1) + extensions[0]);
        }

        public static string LayoutPath(int id) => Required("layout", id, "layout", ".axml", ".xml");
        public static string MenuPath(int id) => Required("menu", id, "menu", ".xml");
        public static string DrawablePath(int id) => Required("drawable", id, "drawable", ".png", ".jpg", ".xml");

        // The text of a string resource, from Resources/values/strings.xml.
        public static string GetString(int id)
        {
            var name = NameOf(id);
            // An unknown id, or one that names no string, throws InvalidOperationException here,
            // where Android's Resources.GetString throws Resources.NotFoundException.
            if (name == null || !name.StartsWith("string/")) throw new InvalidOperationException("missing resource: no string with id 0x" + id.ToString("x"));
            if (strings == null)
            {
                var file = Path.Combine(ResourcesFolder, "values", "strings.xml");
                strings = XDocument.Load(file).Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => Unescape(e.Value));
            }
            return strings.TryGetValue(name.Substring(7), out var s) ? s : throw new InvalidOperationException("missing resource: string " + name.Substring(7) + " not in Resources/values/strings.xml");
        }

        static string Unescape(string s) => s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");

        // Forgets what was read, for a device started for another app.
        internal static void Reset() { names = null; ids = null; strings = null; }
    }
}
