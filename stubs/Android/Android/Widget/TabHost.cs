// Stand-in for Android (Mono.Android): tabs and the action bar's search view.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class TabWidget : LinearLayout
    {
        public TabWidget(Context context) : base(context) { }
        public TabWidget(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TabHost : FrameLayout
    {
        readonly List<TabSpec> tabs = new List<TabSpec>();
        FrameLayout content;
        int current = -1;
        IOnTabChangeListener listener;

        public TabHost(Context context) : base(context) { }
        public TabHost(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public TabWidget TabWidget { get; private set; }

        // Finds the tab widget (android:id/tabs) and the content frame (android:id/tabcontent) of the layout.
        public void Setup()
        {
            TabWidget = FindViewById<TabWidget>(Resource.Id.Tabs) ?? throw new System.InvalidOperationException("Your TabHost must have a TabWidget whose id attribute is 'android.R.id.tabs'");
            content = FindViewById<FrameLayout>(Resource.Id.TabContent) ?? throw new System.InvalidOperationException("Your TabHost must have a FrameLayout whose id attribute is 'android.R.id.tabcontent'");
        }

        public TabSpec NewTabSpec(string tag) => new TabSpec(tag);

        public void AddTab(TabSpec spec)
        {
            int index = tabs.Count;
            tabs.Add(spec);
            spec.Indicator.Click += (s, e) => CurrentTab = index;
            TabWidget.AddView(spec.Indicator);
            if (current == -1) CurrentTab = 0;
        }

        public int CurrentTab
        {
            get => current;
            set
            {
                if (value < 0 || value >= tabs.Count || value == current) return;
                current = value;
                content.RemoveAllViews();
                // The factory is called again each time this tab is chosen, after the old content
                // is removed; Android's TabHost creates a tab's factory content once, keeps it and
                // only hides or shows it.
                var view = tabs[value].Factory?.CreateTabContent(tabs[value].Tag);
                if (view != null && view.Parent == null) content.AddView(view);
                for (int i = 0; i < tabs.Count; i++) tabs[i].Indicator.Selected = i == value;
                listener?.OnTabChanged(tabs[value].Tag);
            }
        }
        public string CurrentTabTag => current >= 0 ? tabs[current].Tag : null;
        public void SetCurrentTabByTag(string tag) { int i = tabs.FindIndex(t => t.Tag == tag); if (i >= 0) CurrentTab = i; }
        public void SetOnTabChangedListener(IOnTabChangeListener l) => listener = l;
        public override string Describe() => " tab=" + current + base.Describe();

        public interface IOnTabChangeListener { void OnTabChanged(string tabId); }
        public interface ITabContentFactory { View CreateTabContent(string tag); }

        public class TabSpec : Java.Lang.Object
        {
            internal TabSpec(string tag) { Tag = tag; }
            public string Tag { get; }
            internal View Indicator;
            internal ITabContentFactory Factory;
            public TabSpec SetIndicator(View view) { Indicator = view; return this; }
            public TabSpec SetContent(ITabContentFactory factory) { Factory = factory; return this; }
        }
    }

    public class SearchView : LinearLayout
    {
        IOnQueryTextListener queryListener;

        public SearchView(Context context, Android.Util.IAttributeSet attrs) : this(context) { }
        public SearchView(Context context) : base(context)
        {
            AddView(new ImageView(context) { Id = Device.ResourceTable.FrameworkId("search_button") });
        }

        public string Query { get; private set; } = "";
        public string QueryHint { get; private set; }
        public void SetQueryHint(string hint) => QueryHint = hint;
        public void SetOnQueryTextListener(IOnQueryTextListener listener) => queryListener = listener;
        /// <summary>
        /// The listener is dropped in this stub, so suggestion clicks never reach it; Android's
        /// SearchView keeps it and calls it.
        /// </summary>
        public void SetOnSuggestionListener(IOnSuggestionListener listener) { }

        // Sets the query text (the listener hears the change) and, when submit is true, submits it.
        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            // This stub calls the listener on every set, even when the text is unchanged;
            // Android's SearchView calls it only when the new text differs from the last query.
            queryListener?.OnQueryTextChange(Query);
            if (submit && Query.Length > 0)
            {
                queryListener?.OnQueryTextSubmit(Query);
            }
        }

        public override string Describe() => " query=\"" + Query + "\"" + (QueryHint != null ? " hint=\"" + QueryHint + "\"" : "") + base.Describe();

        public interface IOnQueryTextListener
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }

        public interface IOnSuggestionListener
        {
            bool OnSuggestionClick(int position);
            bool OnSuggestionSelect(int position);
        }
    }
}
