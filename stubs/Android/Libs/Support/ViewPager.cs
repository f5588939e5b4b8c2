// Stand-in for the Android support library v4 (Android.Support.V4.View and the pager adapters of
// Android.Support.V4.App): a pager that asks its adapter for its pages, keeps the current page and
// one on each side, and shows the current page's view as its only child. The device's
// `page NAME N` command swipes it.
namespace Android.Support.V4.View
{
    using System.Collections.Generic;
    using System.Linq;
    using Android.Content;
    using Android.Util;
    using Android.Views;

    public class ViewPager : ViewGroup
    {
        public interface IOnPageChangeListener
        {
            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);
            void OnPageSelected(int position);
            void OnPageScrollStateChanged(int state);
        }

        class ItemInfo
        {
            public int Position;
            public Java.Lang.Object Object;
        }

        PagerAdapter adapter;
        int current;
        bool populatePosted;
        readonly List<ItemInfo> items = new List<ItemInfo>();
        readonly List<View> pageViews = new List<View>();
        readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();

        public ViewPager(Context context) : base(context) { }

        /// <summary>
        /// Unlike Android, this stub ignores the attributes; Android's constructor reads them from
        /// the layout.
        /// </summary>
        public ViewPager(Context context, IAttributeSet attrs) : base(context) { }

        /// <summary>
        /// This stub fixes the limit at one page on each side; Android lets it be set through
        /// OffscreenPageLimit.
        /// </summary>
        const int OffscreenPageLimit = 1;

        public override string Describe() => base.Describe() + (adapter == null ? "" : " page " + current + " of " + adapter.Count);

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                {
                    adapter.Pagers.Remove(this);
                    adapter.StartUpdate(this);
                    foreach (var item in items)
                        adapter.DestroyItem(this, item.Position, item.Object);
                    adapter.FinishUpdate(this);
                    items.Clear();
                }
                adapter = value;
                current = 0;
                if (adapter != null)
                {
                    adapter.Pagers.Add(this);
                    SchedulePopulate();
                }
            }
        }

        public int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, true);
        }

        /// <summary>
        /// This stub ignores smoothScroll and changes the page at once; Android animates the swipe
        /// and calls OnPageScrolled and OnPageScrollStateChanged, which nothing here calls.
        /// </summary>
        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count <= 0)
                return;
            item = System.Math.Max(0, System.Math.Min(item, adapter.Count - 1));
            // As Android, the listeners hear of a change of page only.
            if (item == current)
            {
                if (items.Count == 0)
                    SchedulePopulate();
                return;
            }
            current = item;
            foreach (var listener in listeners.ToList())
                listener.OnPageSelected(item);
            SchedulePopulate();
        }

        public void SetOnPageChangeListener(IOnPageChangeListener listener)
        {
            listeners.Clear();
            if (listener != null)
                listeners.Add(listener);
        }

        internal void DataSetChanged() => SchedulePopulate();

        // Pages are made at the next turn of the main thread, as Android does at the next layout.
        void SchedulePopulate()
        {
            if (populatePosted)
                return;
            populatePosted = true;
            Device.Device.Post(() =>
            {
                populatePosted = false;
                Populate();
            });
        }

        void Populate()
        {
            if (adapter == null)
                return;
            int count = adapter.Count;
            adapter.StartUpdate(this);
            if (count > 0)
                current = System.Math.Max(0, System.Math.Min(current, count - 1));
            int low = System.Math.Max(0, current - OffscreenPageLimit), high = System.Math.Min(count - 1, current + OffscreenPageLimit);
            foreach (var item in items.Where(i => i.Position < low || i.Position > high).ToList())
            {
                adapter.DestroyItem(this, item.Position, item.Object);
                items.Remove(item);
            }
            var order = new List<int>();
            if (count > 0)
                order.Add(current);
            for (int p = current - 1; p >= low; p--) order.Add(p);
            for (int p = current + 1; p <= high; p++) order.Add(p);
            foreach (int position in order)
                if (!items.Any(i => i.Position == position))
                    items.Add(new ItemInfo { Position = position, Object = adapter.InstantiateItem(this, position) });
            var primary = items.FirstOrDefault(i => i.Position == current);
            if (primary != null)
                adapter.SetPrimaryItem(this, current, primary.Object);
            adapter.FinishUpdate(this);
            ShowCurrent();
        }

        // A page's view made by its fragment; shown if it is the current page's.
        internal void AddPageView(View view)
        {
            if (!pageViews.Contains(view))
                pageViews.Add(view);
            ShowCurrent();
        }

        internal void RemovePageView(View view)
        {
            pageViews.Remove(view);
            if (view != null && view.Parent == this)
                RemoveView(view);
        }

        /// <summary>
        /// This stub keeps only the current page's view as a child; Android keeps the offscreen
        /// pages' views attached too.
        /// </summary>
        void ShowCurrent()
        {
            var primary = items.FirstOrDefault(i => i.Position == current);
            var view = primary == null ? null : pageViews.FirstOrDefault(v => adapter.IsViewFromObject(v, primary.Object));
            for (int i = ChildCount - 1; i >= 0; i--)
                if (GetChildAt(i) != view)
                    RemoveView(GetChildAt(i));
            if (view != null && view.Parent != this)
            {
                (view.Parent as ViewGroup)?.RemoveView(view);
                AddView(view);
            }
        }
    }

    public abstract class PagerAdapter : Java.Lang.Object
    {
        internal readonly List<ViewPager> Pagers = new List<ViewPager>();

        public abstract int Count { get; }
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);
        public virtual void StartUpdate(ViewGroup container) { }
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new System.NotSupportedException("InstantiateItem");
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object) { }
        public virtual void FinishUpdate(ViewGroup container) { }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;

        /// <summary>
        /// This stub only repopulates each pager; Android also asks the adapter's GetItemPosition
        /// for every page it holds.
        /// </summary>
        public void NotifyDataSetChanged()
        {
            foreach (var pager in Pagers.ToList())
                pager.DataSetChanged();
        }
    }

    public static class ViewCompat
    {
        // The device shows every row at once and does not scroll, so no view can scroll further.
        public static bool CanScrollVertically(View view, int direction) => false;
    }
}

namespace Android.Support.V4.App
{
    using Android.Views;

    /// <summary>
    /// This stub does not override SetPrimaryItem, so no page's menu visibility or user-visible
    /// hint changes; Android's FragmentPagerAdapter sets them for the primary page.
    /// </summary>
    public abstract class FragmentPagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager fragmentManager;
        FragmentTransaction transaction;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            fragmentManager = fm;
        }

        public abstract Fragment GetItem(int position);

        public virtual long GetItemId(int position) => position;

        // A page's fragment is tagged "android:switcher:<pager id>:<item id>", found again by that tag.
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            transaction = transaction ?? fragmentManager.BeginTransaction();
            string name = "android:switcher:" + container.Id + ":" + GetItemId(position);
            var fragment = fragmentManager.FindFragmentByTag(name);
            if (fragment != null)
                transaction.Attach(fragment);
            else
            {
                fragment = GetItem(position);
                transaction.Add(container.Id, fragment, name);
            }
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            transaction = transaction ?? fragmentManager.BeginTransaction();
            transaction.Detach((Fragment)@object);
        }

        public override void FinishUpdate(ViewGroup container)
        {
            var pending = transaction;
            transaction = null;
            pending?.CommitNow();
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}
