// Stand-in for Android (Mono.Android): adapters and the adapter views that really call them.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        // The adapter views showing this adapter; they rebuild their rows when the data changes.
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => Device.JavaValue.Of(this[position]);
    }

    // Lists of values shown one per row, in the TextView of the row layout.
    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource, textViewResourceId;
        protected readonly List<object> Objects;

        public ArrayAdapter(Context context, int resource, object[] objects) : this(context, resource, 0, objects) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, object[] objects)
        {
            this.context = context; this.resource = resource; this.textViewResourceId = textViewResourceId;
            Objects = new List<object>(objects ?? new object[0]);
        }

        public Context Context => context;
        public override int Count => Objects.Count;
        public override Java.Lang.Object GetItem(int position) => Device.JavaValue.Of(Objects[position]);
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            var text = textViewResourceId == 0 ? (TextView)view : view.FindViewById<TextView>(textViewResourceId);
            text.Text = GetItem(position)?.ToString();
            return view;
        }
        /// <summary>
        /// Android's ArrayAdapter returns a working filter here, while this stub returns null.
        /// </summary>
        public virtual Filter Filter => null;
    }

    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly ArrayAdapter rows;
        readonly List<T> items;
        public ArrayAdapter(Context context, int resource, IList<T> objects) : this(context, resource, 0, objects) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects)
        {
            items = new List<T>(objects);
            rows = new ArrayAdapter(context, resource, textViewResourceId, items.Cast<object>().ToArray());
        }
        public override T this[int position] => items[position];
        public override int Count => items.Count;
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent) => rows.GetView(position, convertView, parent);
    }

    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public abstract class AdapterView : ViewGroup
    {
        IListAdapter adapter;
        bool dirty;

        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public virtual IListAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter is BaseAdapter old) old.Changed -= MarkDirty;
                adapter = value;
                if (adapter is BaseAdapter b) b.Changed += MarkDirty;
                MarkDirty();
            }
        }
        void MarkDirty() => dirty = true;

        public int Count => adapter?.Count ?? 0;
        public Java.Lang.Object GetItemAtPosition(int position) => adapter?.GetItem(position);
        /// <summary>
        /// With no adapter this gives -1, while Android gives AdapterView.InvalidRowId
        /// (long.MinValue).
        /// </summary>
        public long GetItemIdAtPosition(int position) => adapter?.GetItemId(position) ?? -1;

        // The rows: the adapter's views, made by calling GetView as a list does when it lays out.
        public void LayoutRows()
        {
            if (!dirty) return;
            dirty = false;
            RemoveAllViews();
            int n = adapter?.Count ?? 0;
            for (int i = 0; i < n; i++)
            {
                // Here convertView is always null, so adapters never get a row to reuse, and every
                // row is built; Android passes recycled rows and builds only those on screen.
                var row = adapter.GetView(i, null, this);
                if (row != null && row.Parent == null) AddView(row);
            }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }
        public bool PerformItemLongClick(View view, int position, long id)
        {
            if (ItemLongClick == null) return false;
            ItemLongClick(this, new ItemLongClickEventArgs(true, this, view, position, id));
            return true;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemLongClickEventArgs : EventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) { Handled = handled; Parent = parent; View = view; Position = position; Id = id; }
            public bool Handled { get; set; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract class AbsListView : AdapterView
    {
        readonly HashSet<int> checkedItems = new HashSet<int>();
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        public ChoiceMode ChoiceMode { get; set; }
        public bool TextFilterEnabled { get; set; }
        /// <summary>
        /// This records the position in any choice mode; Android ignores the call when ChoiceMode
        /// is None, and in Single mode checking a row there unchecks the others.
        /// </summary>
        public void SetItemChecked(int position, bool value) { if (value) checkedItems.Add(position); else checkedItems.Remove(position); }
        public bool IsItemChecked(int position) => checkedItems.Contains(position);

        // A click in multiple-choice mode toggles the row first, as Android does.
        public override bool PerformItemClick(View view, int position, long id)
        {
            if (ChoiceMode == ChoiceMode.Multiple) SetItemChecked(position, !IsItemChecked(position));
            else if (ChoiceMode == ChoiceMode.Single) { checkedItems.Clear(); checkedItems.Add(position); }
            return base.PerformItemClick(view, position, id);
        }
        public override string Describe() => (checkedItems.Count > 0 ? " checked=" + string.Join(",", checkedItems.OrderBy(i => i)) : "") + base.Describe();
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context) : base(context) { }
        public GridView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        public int NumColumns { get; private set; } = 1;
        public void SetNumColumns(int numColumns) => NumColumns = numColumns;
    }
}
