// Stand-in for the Android support library v4 (Android.Support.V4.App): fragments, the activity
// that hosts them and their manager. Fragments are really attached: the manager runs their
// lifecycle, OnCreateView's view joins the container view, detach/attach re-creates it.
namespace Android.Support.V4.App
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Content;
    using Android.OS;
    using Android.Util;
    using Android.Views;
    using ViewPager = Android.Support.V4.View.ViewPager;

    public class Fragment : Java.Lang.Object
    {
        public FragmentActivity Activity { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        public View View { get; internal set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public Bundle Arguments { get; set; }
        internal bool IsDetached;
        public Android.Content.Res.Resources Resources => Activity.Resources;

        public string GetString(int resId) => Activity.GetString(resId);
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroy() { }

        // Creates a fragment from its class name (a .NET type name, full or short, from any loaded assembly).
        public static Fragment Instantiate(Context context, string fname, Bundle args)
        {
            // The name lookup ignores case. The short-name fallback takes the first Fragment
            // subclass whose name matches the text after the last dot. The support library loads
            // the class by its exact name and throws an InstantiationException when it cannot.
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => a.GetType(fname, false, true)).FirstOrDefault(t => t != null)
                ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                    .FirstOrDefault(t => typeof(Fragment).IsAssignableFrom(t) && string.Equals(t.Name, fname.Substring(fname.LastIndexOf('.') + 1), StringComparison.OrdinalIgnoreCase));
            if (type == null)
                throw new InvalidOperationException("Unable to instantiate fragment " + fname);
            var fragment = (Fragment)Activator.CreateInstance(type);
            if (args != null)
                fragment.Arguments = args;
            return fragment;
        }

        // Lifecycle position: 0 none, 1 created (no view), 2 view created, 3 started, 4 resumed.
        internal int State;
        internal int ContainerId;
    }

    public class DialogFragment : Fragment
    {
    }

    public class FragmentActivity : Android.App.Activity
    {
        FragmentManager supportFragmentManager;
        // Highest fragment state this activity allows: 2 created, 3 started, 4 resumed.
        internal int HostState = 2;

        public FragmentManager SupportFragmentManager => supportFragmentManager ?? (supportFragmentManager = new FragmentManager(this));

        // The device's inflater hands `fragment` elements of layouts here: the fragment is made
        // (or found again by id or tag) and its view is returned for the inflater to place.
        static FragmentActivity()
        {
            Android.Device.Device.FragmentInflater = (context, className, id, tag) =>
            {
                var activity = context as FragmentActivity ?? (context as ContextWrapper)?.BaseContext as FragmentActivity
                    ?? throw new InflateException("<fragment> needs a FragmentActivity: " + className);
                var manager = activity.SupportFragmentManager;
                Fragment fragment = (id != 0 ? manager.FindFragmentById(id) : null) ?? (tag != null ? manager.FindFragmentByTag(tag) : null);
                if (fragment == null)
                {
                    fragment = Fragment.Instantiate(activity, className ?? throw new InflateException("<fragment> without android:name"), null);
                    manager.AddFragment(fragment, id, tag, null, true);
                }
                else if (fragment.View == null)
                    manager.CreateView(fragment, null, false);
                else
                    (fragment.View.Parent as ViewGroup)?.RemoveView(fragment.View);
                // A fragment from a layout that makes no view gets an empty View here; the support
                // library throws instead.
                return fragment.View ?? new View(activity);
            };
        }

        protected override void OnStart()
        {
            base.OnStart();
            HostState = 3;
            SupportFragmentManager.MoveAll();
        }

        protected override void OnResume()
        {
            base.OnResume();
            HostState = 4;
            SupportFragmentManager.MoveAll();
        }

        protected override void OnPause()
        {
            HostState = 3;
            SupportFragmentManager.MoveAll();
            base.OnPause();
        }

        protected override void OnStop()
        {
            HostState = 2;
            SupportFragmentManager.MoveAll();
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            foreach (var f in SupportFragmentManager.Fragments.ToList())
                SupportFragmentManager.RemoveFragment(f);
            base.OnDestroy();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        internal readonly List<Fragment> Fragments = new List<Fragment>();
        readonly List<Fragment> waitingForContainer = new List<Fragment>();
        readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();

        internal FragmentManager(FragmentActivity activity)
        {
            this.activity = activity;
        }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        // Added fragments, then those a committed transaction is about to add.
        public Fragment FindFragmentByTag(string tag) => Fragments.LastOrDefault(f => f.Tag == tag) ?? PendingAdds().LastOrDefault(op => op.Tag == tag)?.Fragment;

        public Fragment FindFragmentById(int id) => Fragments.LastOrDefault(f => f.Id == id && f.View != null) ?? Fragments.LastOrDefault(f => f.Id == id)
            ?? PendingAdds().LastOrDefault(op => op.ContainerId == id)?.Fragment;

        IEnumerable<FragmentTransaction.Op> PendingAdds()
        {
            lock (pending)
                return pending.SelectMany(t => t.Ops).Where(op => op.Kind == FragmentTransaction.Kind.Add).ToList();
        }

        internal void Enqueue(FragmentTransaction transaction)
        {
            lock (pending)
            {
                pending.Add(transaction);
                if (pending.Count > 1)
                    return;
            }
            Android.Device.Device.Post(() => ExecutePendingTransactions());
        }

        internal bool ExecutePendingTransactions()
        {
            bool ran = false;
            while (true)
            {
                FragmentTransaction next;
                lock (pending)
                {
                    if (pending.Count == 0)
                        return ran;
                    next = pending[0];
                    pending.RemoveAt(0);
                }
                next.Run();
                ran = true;
            }
        }

        /// <summary>
        /// No back stack is kept here, so this always reports that nothing was popped and
        /// PopBackStack does nothing. The support library would undo the last transaction on the
        /// back stack.
        /// </summary>
        public bool PopBackStackImmediate() => false;

        public void PopBackStack() { }

        internal void AddFragment(Fragment fragment, int containerId, string tag, ViewGroup container, bool fromLayout)
        {
            fragment.Tag = tag ?? fragment.Tag;
            fragment.Id = containerId;
            fragment.ContainerId = fromLayout ? 0 : containerId;
            fragment.FragmentManager = this;
            fragment.Activity = activity;
            fragment.IsDetached = false;
            Fragments.Add(fragment);
            // OnCreate and OnActivityCreated always get a null bundle here, so no saved state is
            // restored.
            fragment.OnCreate(null);
            fragment.State = 1;
            if (fromLayout)
                CreateView(fragment, container, false);
            else
                Move(fragment);
        }

        internal void RemoveFragment(Fragment fragment)
        {
            DetachFragment(fragment);
            if (fragment.State == 1)
                fragment.OnDestroy();
            fragment.State = 0;
            Fragments.Remove(fragment);
            waitingForContainer.Remove(fragment);
            fragment.FragmentManager = null;
        }

        internal void DetachFragment(Fragment fragment)
        {
            if (fragment == null || fragment.IsDetached)
                return;
            fragment.IsDetached = true;
            waitingForContainer.Remove(fragment);
            if (fragment.State >= 4) fragment.OnPause();
            if (fragment.State >= 3) fragment.OnStop();
            if (fragment.State >= 2)
            {
                var view = fragment.View;
                if (view?.Parent is ViewGroup parent)
                    parent.RemoveView(view);
                if (FindContainer(fragment.ContainerId) is ViewPager pager)
                    pager.RemovePageView(view);
                fragment.View = null;
            }
            fragment.State = 1;
        }

        internal void AttachFragment(Fragment fragment)
        {
            if (fragment == null || !fragment.IsDetached)
                return;
            fragment.IsDetached = false;
            Move(fragment);
        }

        // Brings every attached fragment to the activity's state.
        internal void MoveAll()
        {
            foreach (var f in Fragments.ToList())
                Move(f);
        }

        void Move(Fragment fragment)
        {
            if (fragment.IsDetached || fragment.FragmentManager != this)
                return;
            int target = activity.HostState;
            if (fragment.State == 1 && target >= 2)
            {
                var container = fragment.ContainerId == 0 ? null : FindContainer(fragment.ContainerId);
                // The support library throws when a container id has no view. Here the fragment
                // waits instead, and it gets its view once another fragment's view brings the
                // container in (see CreateView).
                if (fragment.ContainerId != 0 && container == null)
                {
                    if (!waitingForContainer.Contains(fragment))
                        waitingForContainer.Add(fragment);
                    return;
                }
                waitingForContainer.Remove(fragment);
                CreateView(fragment, container, true);
            }
            if (fragment.State == 2 && target >= 3) { fragment.State = 3; fragment.OnStart(); }
            if (fragment.State == 3 && target >= 4) { fragment.State = 4; fragment.OnResume(); }
            if (fragment.State == 4 && target < 4) { fragment.State = 3; fragment.OnPause(); }
            if (fragment.State == 3 && target < 3) { fragment.State = 2; fragment.OnStop(); }
        }

        internal void CreateView(Fragment fragment, ViewGroup container, bool addToContainer)
        {
            var inflater = activity.LayoutInflater;
            var view = fragment.OnCreateView(inflater, container, null);
            fragment.View = view;
            fragment.State = 2;
            if (view != null)
            {
                if (addToContainer && container is ViewPager pager)
                    pager.AddPageView(view);
                else if (addToContainer && container != null && view.Parent == null)
                    container.AddView(view);
            }
            fragment.OnActivityCreated(null);
            // Fragments added while this one made its view may have their container now.
            foreach (var waiting in waitingForContainer.ToList())
                Move(waiting);
            Move(fragment);
        }

        // The container view: in the activity's window, or in an added fragment's view not yet placed in it.
        internal ViewGroup FindContainer(int id)
        {
            if (id == 0)
                return null;
            var found = activity.FindViewById(id) as ViewGroup;
            if (found != null)
                return found;
            foreach (var f in Fragments)
                if (f.View?.FindViewById(id) is ViewGroup inner)
                    return inner;
            return null;
        }
    }

    // Its operations run when committed: at the next turn of the main thread, as on Android
    // (a pager's own transactions run at once).
    public class FragmentTransaction : Java.Lang.Object
    {
        internal enum Kind { Add, Detach, Attach }

        internal class Op
        {
            public Kind Kind;
            public int ContainerId;
            public Fragment Fragment;
            public string Tag;
        }

        readonly FragmentManager manager;
        internal readonly List<Op> Ops = new List<Op>();

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        FragmentTransaction With(Kind kind, Fragment fragment, int containerId = 0, string tag = null)
        {
            Ops.Add(new Op { Kind = kind, Fragment = fragment, ContainerId = containerId, Tag = tag });
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => With(Kind.Add, fragment, containerViewId, tag);
        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);
        public FragmentTransaction Detach(Fragment fragment) => With(Kind.Detach, fragment);
        public FragmentTransaction Attach(Fragment fragment) => With(Kind.Attach, fragment);

        /// <summary>
        /// This always returns 0. The support library returns a negative number for a transaction
        /// that was not added to the back stack, and no transaction here is.
        /// </summary>
        public int Commit()
        {
            manager.Enqueue(this);
            return 0;
        }

        internal void CommitNow() => Run();

        internal void Run()
        {
            foreach (var op in Ops)
                switch (op.Kind)
                {
                    case Kind.Add: manager.AddFragment(op.Fragment, op.ContainerId, op.Tag, null, false); break;
                    case Kind.Detach: manager.DetachFragment(op.Fragment); break;
                    case Kind.Attach: manager.AttachFragment(op.Fragment); break;
                }
            Ops.Clear();
        }
    }
}
