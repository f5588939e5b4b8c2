// Stand-in for Android (Mono.Android): the options menu and its items.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;

namespace Android.Views
{
    [Flags] public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2, WithText = 4, CollapseActionView = 8 }

    public interface IMenuItem
    {
        int ItemId { get; }
        string Title { get; }
        Java.Lang.ICharSequence TitleFormatted { get; }
        View ActionView { get; }
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetTitle(string title);
        IMenuItem SetActionView(View view);
        void SetShowAsAction(ShowAsAction actionEnum);
    }

    public static class IMenuExtensions
    {
        public static IMenuItem Add(IMenu menu, string title) => menu.Add(title);
    }

    public interface IMenu
    {
        IMenuItem Add(string title);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        IMenuItem FindItem(int id);
    }

    // The device's menu: a list of items.
    public class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem Add(string title) => Add(0, 0, 0, title);
        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            // The groupId and order are dropped here, unlike Android, which keeps them on the
            // item.
            var item = new MenuItem { ItemId = itemId, Title = title };
            Items.Add(item);
            return item;
        }
        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; internal set; }
        public string Title { get; internal set; }
        public Java.Lang.ICharSequence TitleFormatted => Title == null ? null : new Java.Lang.String(Title);
        public View ActionView { get; private set; }
        public ShowAsAction ShowAsAction { get; private set; }
        /// <summary>
        /// The icon is ignored here, while Android's MenuItem.SetIcon sets the item's icon from the
        /// resource.
        /// </summary>
        public IMenuItem SetIcon(int iconRes) => this;
        public IMenuItem SetTitle(string title) { Title = title; return this; }
        public IMenuItem SetActionView(View view) { ActionView = view; return this; }
        public void SetShowAsAction(ShowAsAction actionEnum) => ShowAsAction = actionEnum;
    }

    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;
        public MenuInflater(Context context) { this.context = context; }

        // Reads Resources/menu/NAME.xml: each <item> with its id, title and action view class.
        public void Inflate(int menuRes, IMenu menu)
        {
            XNamespace android = LayoutInflater.AndroidNs;
            foreach (var e in XDocument.Load(Device.ResourceTable.MenuPath(menuRes)).Descendants("item"))
            {
                var title = LayoutInflater.Attr(e, "title");
                var item = (MenuItem)menu.Add(0, LayoutInflater.IdOf(LayoutInflater.Attr(e, "id")), 0, title == null ? null : LayoutInflater.Text(context, title));
                var show = LayoutInflater.Attr(e, "showAsAction");
                // Only always and ifRoom are read, and always wins; Android parses every
                // showAsAction flag, so withText and collapseActionView are lost here.
                if (show != null && show.Contains("always")) item.SetShowAsAction(ShowAsAction.Always);
                else if (show != null && show.Contains("ifRoom")) item.SetShowAsAction(ShowAsAction.IfRoom);
                var viewClass = LayoutInflater.Attr(e, "actionViewClass");
                if (viewClass != null) item.SetActionView(LayoutInflater.CreateView(context, viewClass));
            }
        }
    }
}
