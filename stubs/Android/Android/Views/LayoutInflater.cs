// Stand-in for Android (Mono.Android): layout inflation: Resources/layout/NAME.axml into stand-in views.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Widget;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        internal const string AndroidNs = "http://schemas.android.com/apk/res/android";
        static Dictionary<string, Type> types;

        public LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public static LayoutInflater FromContext(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            View view;
            if (resource == Resource.Layout.SimpleListItem1)
                view = new TextView(Context) { Id = Resource.Id.Text1 };
            else
            {
                var top = XDocument.Load(Device.ResourceTable.LayoutPath(resource)).Root;
                // A merge layout is built into root even with attachToRoot false, and with no root
                // its views are lost and null comes back; Android throws InflateException in both
                // cases.
                if (top.Name.LocalName == "merge")
                {
                    foreach (var c in top.Elements()) Build(c, root);
                    return root;
                }
                view = Build(top, null);
                if (root != null) view.LayoutParameters = root.GenerateLayoutParams(ParamsOf(top));
            }
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        // Creates the view of one element and its children, and adds it to parent.
        View Build(XElement e, ViewGroup parent)
        {
            var name = e.Name.LocalName;
            if (name == "include")
            {
                var included = Inflate(Device.ResourceTable.IdOf("layout", Attr(e, "layout").Split('/').Last()), null, false);
                var includeId = Attr(e, "id");
                if (includeId != null) included.Id = IdOf(includeId);
                // The include's layout_ attributes are not applied here, though Android lets them
                // override the included layout's.
                parent?.AddView(included);
                return included;
            }
            View view;
            if (name == "fragment")
            {
                var hook = Device.Device.FragmentInflater ?? throw new InflateException("no fragment support for <fragment> " + Attr(e, "name"));
                var className = Attr(e, "name") ?? Attr(e, "class") ?? throw new InflateException("Binary XML file: <fragment " + Attr(e, "id") + "> has no android:name");
                view = hook(Context, className, IdOf(Attr(e, "id")), Attr(e, "tag"));
            }
            else
                view = CreateView(Context, name == "view" ? e.Attribute("class").Value : name, new AttributeSet(e));
            var id = Attr(e, "id");
            if (id != null) view.Id = IdOf(id);
            Apply(view, e);
            if (view is ViewGroup group)
                foreach (var c in e.Elements()) Build(c, group);
            parent?.AddView(view, ParamsOf(e));
            return view;
        }

        // The attributes the device keeps: text, hint, visibility, enabled, checked, pictures, columns.
        void Apply(View view, XElement e)
        {
            string a;
            if ((a = Attr(e, "visibility")) != null) view.Visibility = a == "gone" ? ViewStates.Gone : a == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if ((a = Attr(e, "enabled")) != null) view.Enabled = a != "false";
            // A colour background is ignored here.
            if ((a = Attr(e, "background")) != null && a.StartsWith("@drawable/")) view.SetBackgroundResource(Device.ResourceTable.IdOf("drawable", a.Substring(10), true));
            if (view is TextView text)
            {
                if ((a = Attr(e, "text")) != null) text.Text = Text(Context, a);
                if ((a = Attr(e, "hint")) != null) text.Hint = Text(Context, a);
            }
            if (view is ImageView image && (a = Attr(e, "src")) != null && a.StartsWith("@drawable/")) image.SetImageResource(Device.ResourceTable.IdOf("drawable", a.Substring(10), true));
            if (view is GridView grid && (a = Attr(e, "numColumns")) != null && int.TryParse(a, out var n)) grid.SetNumColumns(n);
            if (view is LinearLayout linear && Attr(e, "orientation") == "vertical") linear.Orientation = Orientation.Vertical;
        }

        static ViewGroup.LayoutParams ParamsOf(XElement e)
        {
            // Always LinearLayout parameters with width, height and weight, whatever the parent;
            // Android asks the parent for its own kind, with margins and gravity.
            var lp = new LinearLayout.LayoutParams(Size(Attr(e, "layout_width")), Size(Attr(e, "layout_height")));
            var w = Attr(e, "layout_weight");
            if (w != null) lp.Weight = float.Parse(w, CultureInfo.InvariantCulture);
            return lp;
        }

        /// <summary>
        /// Units are dropped: "10dp" gives 10, where Android scales it by the density (30 pixels
        /// here).
        /// </summary>
        static int Size(string s)
        {
            if (s == null || s == "wrap_content") return ViewGroup.LayoutParams.WrapContent;
            if (s == "match_parent" || s == "fill_parent") return ViewGroup.LayoutParams.MatchParent;
            var digits = new string(s.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray());
            return digits.Length > 0 ? (int)float.Parse(digits, CultureInfo.InvariantCulture) : ViewGroup.LayoutParams.WrapContent;
        }

        /// <summary>
        /// An attribute without a namespace is accepted too; Android reads these view attributes
        /// only from the android namespace.
        /// </summary>
        internal static string Attr(XElement e, string localName) =>
            e.Attributes().FirstOrDefault(x => x.Name.LocalName == localName && x.Name.NamespaceName != "")?.Value
            ?? e.Attributes().FirstOrDefault(x => x.Name.LocalName == localName)?.Value;

        // "@+id/x", "@id/x", "@android:id/x" -> the id's value.
        internal static int IdOf(string reference)
        {
            if (reference == null) return 0;
            var name = reference.Substring(reference.IndexOf('/') + 1);
            return reference.Contains("android:") ? Device.ResourceTable.FrameworkId(name) : Device.ResourceTable.IdOf("id", name, true);
        }

        // A literal text or a "@string/x" reference.
        internal static string Text(Context context, string value) =>
            value.StartsWith("@string/") ? Device.ResourceTable.GetString(Device.ResourceTable.IdOf("string", value.Substring(8), true)) : value;

        // The stand-in view for an element name: plain names are Android.Widget / Android.Views classes,
        // dotted names the class whose full name matches, in the device or the app.
        internal static View CreateView(Context context, string name, Android.Util.IAttributeSet attrs = null)
        {
            var type = FindType(name) ?? throw new InflateException("Binary XML file: Error inflating class " + name);
            // A view with only a (Context) constructor is still made here; Android requires the
            // (Context, IAttributeSet) one.
            var ctor = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 2 && c.GetParameters()[0].ParameterType == typeof(Context));
            try
            {
                if (ctor != null) return (View)ctor.Invoke(new object[] { context, attrs });
                return (View)Activator.CreateInstance(type, context);
            }
            catch (TargetInvocationException ex) { throw new InflateException("Binary XML file: Error inflating class " + name, ex.InnerException); }
        }

        static Type FindType(string name)
        {
            if (types == null)
            {
                var all = new Dictionary<string, Type>();
                var assemblies = new[] { typeof(View).Assembly, Device.Device.AppAssembly }.Where(a => a != null);
                foreach (var t in assemblies.SelectMany(a => a.GetTypes()))
                    if (typeof(View).IsAssignableFrom(t) && !t.IsAbstract)
                        all[t.FullName.Replace('+', '.').ToLowerInvariant()] = t;
                types = all;
            }
            // Lookup ignores case, unlike Android's class loading.
            var key = name.ToLowerInvariant();
            foreach (var candidate in name.Contains('.') ? new[] { key } : new[] { "android.widget." + key, "android.views." + key, "android.webkit." + key })
                if (types.TryGetValue(candidate, out var t)) return t;
            // An app class may be named without the app's root namespace.
            return name.Contains('.') ? types.FirstOrDefault(kv => kv.Key.EndsWith("." + key)).Value : null;
        }

        // The attributes of a layout element, as a view's (Context, IAttributeSet) constructor reads them.
        sealed class AttributeSet : Java.Lang.Object, Android.Util.IAttributeSet
        {
            readonly XElement element;
            public AttributeSet(XElement element) { this.element = element; }
            public string GetAttributeValue(string namespaceURI, string name) =>
                element.Attribute(XName.Get(name, namespaceURI ?? ""))?.Value;
        }
    }
}
