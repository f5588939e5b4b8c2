// Stand-in for Android: the device's commands (screen, tap, type, item, hold, page, query, refresh, back, up, net, location, push, wait, quit).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android.Device
{
    public sealed partial class Device
    {
        void Command(string line)
        {
            if (line.Length == 0) return;
            var space = line.IndexOf(' ');
            var verb = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
            string[] args = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string Arg(int i) => i < args.Length ? args[i] : throw new ArgumentException("usage: " + verb + (verb == "location" ? " LAT LON" : verb == "type" ? " NAME TEXT" : " NAME N"));
            int Number(int i) => int.TryParse(Arg(i), out var v) ? v : throw new ArgumentException(args[i] + " is not a number");
            double Degrees(int i) => double.TryParse(Arg(i), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : throw new ArgumentException(args[i] + " is not a number");
            switch (verb)
            {
                case "screen": Print(Screen()); break;
                case "tap": Tap(rest); break;
                case "type":
                    // A field by id name, else (a field without an id) by its hint.
                    var edit = AllViews(true).FirstOrDefault(v => v.Id != -1 && ResourceTable.EntryName(v.Id) == Arg(0)) as TextView
                        ?? AllViews(true).OfType<EditText>().FirstOrDefault(v => v.Id == -1 && v.Hint == args[0])
                        ?? throw new ArgumentException("no field " + args[0] + " on the screen");
                    edit.Text = rest.Substring(args[0].Length).Trim();
                    break;
                case "item": case "hold":
                    var list = FindView(Arg(0)) as AdapterView ?? throw new ArgumentException(args[0] + " is not a list or grid");
                    int n = Number(1);
                    list.LayoutRows();
                    if (n >= list.Count) throw new ArgumentException(args[0] + " has " + list.Count + " rows, no row " + n);
                    var row = list.GetChildAt(n);
                    if (verb == "item") list.PerformItemClick(row, n, list.GetItemIdAtPosition(n));
                    else list.PerformItemLongClick(row, n, list.GetItemIdAtPosition(n));
                    break;
                case "page":
                    var pager = FindView(Arg(0));
                    (pager.GetType().GetMethod("SetCurrentItem", new[] { typeof(int), typeof(bool) }) ?? throw new ArgumentException(args[0] + " is not a pager"))
                        .Invoke(pager, new object[] { Number(1), false });
                    break;
                case "query":
                    var search = AllViews(true).OfType<SearchView>().FirstOrDefault() ?? throw new ArgumentException("no search view on the screen");
                    search.SetQuery(rest, rest.Length > 0);
                    break;
                case "refresh":
                    var refresh = FindView(Arg(0));
                    (refresh.GetType().GetMethod("Pull", Type.EmptyTypes) ?? refresh.GetType().GetMethod("Refresh", Type.EmptyTypes) ?? throw new ArgumentException(args[0] + " cannot be refreshed")).Invoke(refresh, null);
                    break;
                case "back":
                    var open = OpenDialogs().LastOrDefault();
                    if (open != null) { if (open.Cancelable) open.Cancel(); }
                    else Top?.OnBackPressed();
                    break;
                case "up": Top?.OnOptionsItemSelected(new MenuItem { ItemId = Resource.Id.Home, Title = "home" }); break;
                case "net": DeviceState.Connected = rest == "on"; break;
                case "location":
                    DeviceState.Latitude = Degrees(0);
                    DeviceState.Longitude = Degrees(1);
                    Android.Locations.LocationManager.NotifyLocationChanged();
                    break;
                case "push":
                    // KEY=VALUE pairs; a word without '=' continues the value before it.
                    var message = new Dictionary<string, string>();
                    string key = null;
                    foreach (var a in args)
                    {
                        int eq = a.IndexOf('=');
                        if (eq > 0) message[key = a.Substring(0, eq)] = a.Substring(eq + 1);
                        else if (key != null) message[key] += " " + a;
                    }
                    (PushHandler ?? throw new InvalidOperationException("the app has not registered for push messages"))(message);
                    break;
                case "wait": Wait(rest); break;
                case "quit": Quit(); break;
                default: Print("unknown command: " + verb); break;
            }
        }

        // Waits (up to 30 s) until the screen shows text (or a line printed since the last command has it);
        // other threads' work runs meanwhile. Prints "shown: TEXT" and the screen, or a timeout line (without TEXT) and the screen.
        void Wait(string text)
        {
            var until = DateTime.UtcNow.AddSeconds(30);
            string screen;
            while (!(screen = Screen()).Contains(text) && !Printed(text))
            {
                if (DateTime.UtcNow > until) { Print("timeout: waited 30 s"); Print(screen); return; }
                Action work;
                if (queue.TryTake(out work, 100))
                    try { work(); } catch (Exception e) { Crash(e); }
            }
            Print("shown: " + text);
            Print(screen);
        }

        // The dialogs shown over the top window (a dialog belongs to the activity it was made with), top-most last.
        List<Dialog> OpenDialogs()
        {
            var top = Top;
            lock (dialogs) return dialogs.Where(d => { var a = OwnerOf(d.Context); return a == null || a == top; }).ToList();
        }

        static Activity OwnerOf(Android.Content.Context context)
        {
            for (var c = context; c != null; c = (c as Android.Content.ContextWrapper)?.BaseContext)
                if (c is Activity a) return a;
            return null;
        }

        bool Printed(string text) { lock (output) return output.ToString().Contains(text); }

        // ---- finding things on the screen ----

        IEnumerable<View> Tree(View root, bool visibleOnly)
        {
            if (root == null || (visibleOnly && root.Visibility != ViewStates.Visible)) yield break;
            (root as AdapterView)?.LayoutRows();
            yield return root;
            foreach (var c in root.Children)
                foreach (var v in Tree(c, visibleOnly)) yield return v;
        }

        // The views of the open dialogs (top-most first), then of the top window, then the menu's action views.
        IEnumerable<View> AllViews(bool visibleOnly)
        {
            foreach (var d in OpenDialogs().AsEnumerable().Reverse())
                foreach (var v in Tree(d.View, visibleOnly)) yield return v;
            var top = Top;
            if (top == null) yield break;
            foreach (var v in Tree(top.Window.DecorView, visibleOnly)) yield return v;
            foreach (var item in Menu(top).Items.Where(i => i.ActionView != null))
                foreach (var v in Tree(item.ActionView, visibleOnly)) yield return v;
        }

        View FindView(string name) =>
            AllViews(false).FirstOrDefault(v => v.Id != -1 && ResourceTable.EntryName(v.Id) == name)
            ?? throw new ArgumentException("no view " + name + " on the screen");

        Android.Views.Menu Menu(Activity top)
        {
            if (top.OptionsMenu == null)
            {
                var menu = new Android.Views.Menu();
                top.OptionsMenu = menu;
                // This stub builds the menu with OnCreateOptionsMenu alone, once per activity;
                // Android also calls OnPrepareOptionsMenu after it, which this method does not.
                top.OnCreateOptionsMenu(menu);
            }
            return (Android.Views.Menu)top.OptionsMenu;
        }

        void Tap(string name)
        {
            var button = OpenDialogs().AsEnumerable().Reverse().SelectMany(d => d.Buttons).FirstOrDefault(b => b.Text == name);
            if (button != null) { if (button.Enabled) button.PerformClick(); return; }
            var byId = AllViews(true).FirstOrDefault(v => v.Id != -1 && ResourceTable.EntryName(v.Id) == name);
            if (byId != null) { Click(byId); return; }
            // A view's text comes before a menu item's title; "menu:TITLE" names the menu item alone.
            bool menuOnly = name.StartsWith("menu:");
            if (menuOnly) name = name.Substring(5);
            var byText = menuOnly ? null : AllViews(true).FirstOrDefault(v => v is TextView t && t.Text == name);
            if (byText != null) { Click(byText); return; }
            var top = Top;
            var item = top == null ? null : Menu(top).Items.FirstOrDefault(i => i.Title == name || (i.ItemId != 0 && ResourceTable.EntryName(i.ItemId) == name));
            if (item != null) { top.OnOptionsItemSelected(item); return; }
            IScreenItem shown;
            lock (items) shown = items.Where(kv => OnScreen(kv.Key)).Select(kv => kv.Value).FirstOrDefault(i => i.Name == name);
            if (shown != null) { shown.Tap(); return; }
            KeyValuePair<int, Notification> n;
            lock (notifications) n = notifications.FirstOrDefault(kv => kv.Value.ContentTitle?.Trim() == name || kv.Value.ContentText?.Trim() == name);
            if (n.Value != null)
            {
                if ((n.Value.Flags & NotificationFlags.AutoCancel) != 0) lock (notifications) notifications.Remove(n.Key);
                (n.Value.ContentIntent ?? n.Value.BigContentView?.Clicks.Values.FirstOrDefault())?.Send();
                return;
            }
            throw new ArgumentException("nothing named " + name + " on the screen");
        }

        // A click goes to the view or its nearest clickable parent; a row of a list is an item click.
        static void Click(View view)
        {
            for (View v = view, child = null; v != null; child = v, v = v.Parent as View)
            {
                if (v is AdapterView list && child != null)
                {
                    int position = list.Children.ToList().IndexOf(child);
                    list.PerformItemClick(child, position, list.GetItemIdAtPosition(position));
                    return;
                }
                if (v.HasClick) { if (v.Enabled) v.PerformClick(); return; }
            }
            throw new ArgumentException("the view does not respond to a tap");
        }

        bool OnScreen(object owner)
        {
            if (owner == null) return true;
            if (owner is Activity a) return a == Top;
            if (owner is View v)
            {
                while (v.Parent is View p) { if (v.Visibility != ViewStates.Visible) return false; v = p; }
                return Top != null && v == Top.Window.DecorView;
            }
            return false;
        }

        // ---- the screen ----

        // "notification: TITLE | TEXT", and the picture of its expanded view when it has one.
        static string Describe(Notification n)
        {
            var picture = n.BigContentView?.Images.Values.OfType<Android.Graphics.Bitmap>().FirstOrDefault();
            return "notification: " + n.ContentTitle?.Trim() + " | " + n.ContentText?.Trim() + (picture != null ? " | picture " + picture.Width + "x" + picture.Height : "");
        }

        public string Screen()
        {
            var s = new StringBuilder();
            var top = Top;
            if (top == null) s.AppendLine("no window");
            else
            {
                var title = top.ActionBar.Title;
                s.AppendLine("activity: " + top.GetType().Name + (string.IsNullOrEmpty(title) ? "" : " \"" + title + "\""));
                Describe(s, top.Window.DecorView, 1);
                var menu = Menu(top);
                foreach (var i in menu.Items)
                {
                    s.AppendLine("  menu: " + (i.Title ?? ResourceTable.EntryName(i.ItemId)));
                    if (i.ActionView != null) Describe(s, i.ActionView, 2);
                }
            }
            foreach (var d in OpenDialogs())
            {
                s.AppendLine("dialog:" + (d.Title != null ? " title=\"" + d.Title + "\"" : "") + (d.Message != null ? " \"" + d.Message + "\"" : ""));
                if (d.View != null) Describe(s, d.View, 1);
                foreach (var b in d.Buttons) s.AppendLine("  button: " + b.Text + (b.Enabled ? "" : " disabled"));
            }
            // A toast stays in the screen text for 4 seconds whatever its length; Android shows a
            // short toast for about 2 seconds and a long one for about 3.5 seconds.
            lock (toasts) { toasts.RemoveAll(t => t.Key < DateTime.UtcNow.AddSeconds(-4)); foreach (var t in toasts) s.AppendLine("toast: " + t.Value); }
            lock (items) foreach (var kv in items.Where(kv => OnScreen(kv.Key))) s.AppendLine(kv.Value.ScreenText);
            lock (notifications) foreach (var n in notifications.Values) s.AppendLine(Describe(n));
            return s.ToString().TrimEnd();
        }

        // The screen lines of a view and the views below it.
        // The screen lines of a view and the views below it, each with the view it describes (null for a row heading).
        public static List<KeyValuePair<string, View>> Lines(View view)
        {
            var lines = new List<KeyValuePair<string, View>>();
            Describe(lines, view, 0);
            return lines;
        }

        static void Describe(StringBuilder s, View v, int depth)
        {
            foreach (var line in Lines(v)) s.Append(' ', depth * 2).AppendLine(line.Key);
        }

        static void Describe(List<KeyValuePair<string, View>> lines, View v, int depth)
        {
            if (v.Visibility != ViewStates.Visible) return;
            (v as AdapterView)?.LayoutRows();
            var id = v.Id != -1 ? ResourceTable.EntryName(v.Id) + " " : "";
            var text = v.Describe().Replace("\r", "").Replace("\n", "\\n");
            // Plain containers without an id are skipped; their children show one level up.
            bool shown = id.Length > 0 || text.Length > 0 || !(v is ViewGroup);
            if (shown) lines.Add(new KeyValuePair<string, View>(new string(' ', depth * 2) + id + v.GetType().Name + text, v));
            int row = 0;
            foreach (var c in v.Children)
            {
                if (v is AdapterView) lines.Add(new KeyValuePair<string, View>(new string(' ', depth * 2 + 2) + "row " + row++ + ":", null));
                Describe(lines, c, shown ? depth + (v is AdapterView ? 2 : 1) : depth);
            }
        }
    }
}
