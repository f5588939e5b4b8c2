/*
 * Lists the files saved in a public Pictures folder, with a text box that narrows the list by
 * case-insensitive substring match. Tapping a row opens the detail activity with the file's full
 * path. Long-pressing deletes the file and its row, but only while the filter is not hiding any
 * rows. The adapter keeps the full list and the shown list and mirrors the shown one in a static
 * field that the activity's handlers index by position. A one-second timer animates a connecting
 * title while offline and shows a fixed title while online; the Online menu item stops the timer
 * and reopens the splash activity.
 */
namespace VelreNex
{
    using System;
    using System.IO;
    using System.Runtime.Serialization.Formatters;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Widget;
    using Android.Content.Res;
    using Android.Net;
    using Android.Views;
    using Android.Views.InputMethods;
    using VelreNex.MyWebService;
    using System.Threading;
    using System.Collections.Generic;
    using Android.Support.V4.Content;
    using Android.Support.V4.App;
    using System.Linq;
    using Android.Provider;
    using Java.Net;
    using Android.Text;
    using Plugin.Connectivity;
    using UK.CO.Chrisjenx.Calligraphy;
    using System.Timers;


    [Activity(Label = "", Theme = "@style/MyThemenoAnimTheme")]
    public class ListBarcodeOffline : Activity
    {
        private ListBarcodeOfflineAdapter adapter;
        private string[] list;
        /// <summary>
        /// Static tick counter for the title animation. Offline ticks take it 1, 2, 3 (one, two and
        /// three dots), then 4, which changes nothing and resets it to 0, so the cycle lasts four
        /// seconds. While online it keeps growing until the next offline tick resets it.
        /// </summary>
        public static int iOffline = 0;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why every title
        /// change below goes through RunOnUiThread.
        /// </summary>
        private System.Timers.Timer aTimer;
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The item is recognised later by its title text "Online", not by an id.
            IMenuExtensions.Add(menu, "Online").SetIcon(Resource.Drawable.IconsAll15).SetShowAsAction(ShowAsAction.IfRoom);
            return base.OnCreateOptionsMenu(menu);
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Compares the title string, so the literal here must match the one given in
            // OnCreateOptionsMenu.
            if (item.TitleFormatted.ToString() == "Online")
            {
                Finish();
                aTimer.Enabled = false;
              
                var intent = new Intent(this, typeof(SplashActivity));
                this.StartActivity(intent);
            }
            return base.OnOptionsItemSelected(item);
        }
        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder()
           .SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf")
           .SetFontAttrId(Resource.Attribute.fontPath)
           .Build());
            SetContentView(Resource.Layout.listview);         
            // Create your application here

            ListView Listv = FindViewById<ListView>(Resource.Id.myList);
            EditText editfilter = FindViewById<EditText>(Resource.Id.editTextfilter);
         
            // The title is set on the action bar above API 14 and on the window title otherwise.
            if (SplashActivity.currentapiVersion > 14)
            {
                ActionBar.Title = "لیست پیشنهادات انتخاب شده";
            }
            else
            {
                this.Title = "لیست پیشنهادات انتخاب شده";
            }

            // Saved coupons live in Pictures/VelreNex on external storage; the folder is created
            // on first use so List() has a folder to read.
            Java.IO.File dir = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "VelreNex");
            if (!dir.Exists())
            {
                dir.Mkdirs();
            }
            
                // List returns bare file names; full paths are rebuilt later by joining the folder
                // path, "/" and the name.
                list = dir.List();
                adapter = new ListBarcodeOfflineAdapter(this, Android.Resource.Layout.SimpleListItem1, list);
                Listv.Adapter = adapter;
                Listv.TextFilterEnabled = true;
            
            // Non-empty text runs the adapter's filter asynchronously, while clearing the box
            // restores the full list directly without the filter.
            editfilter.TextChanged += (object sender, TextChangedEventArgs e) => {
                if (editfilter.Text != "")
                {
                    adapter.Filter.InvokeFilter(editfilter.Text);
                }
                else
                {
                    adapter.ResetSearch();
                }
            };

            // The position is mapped through the static filterdata, which holds the rows currently
            // shown, so a tap in a filtered view opens the matching file.
            Listv.ItemClick += (object sender, AdapterView.ItemClickEventArgs args) => {
            
                var intent = new Intent(this, typeof(ListBarcodeOfflineDetail));
                intent.PutExtra("Dataimage",dir.Path + "/" +ListBarcodeOfflineAdapter.filterdata[args.Position].name);
                StartActivity(intent);
                    

            };
            Listv.ItemLongClick += (object sender, AdapterView.ItemLongClickEventArgs args) => {

                // Deletes only when the shown list is as long as the folder listing. For example,
                // with 5 files and a filter showing 2, a long press does nothing. After a deletion
                // the listing is read again, so both counts drop to 4 and still match.
                if (ListBarcodeOfflineAdapter.filterdata.Count == list.Count())
                {
                    new Java.IO.File(dir.Path + "/" + ListBarcodeOfflineAdapter.filterdata[args.Position].name).Delete();
                    adapter.Remove(args.Position);
                    list = dir.List();
                    // Setting the same adapter again makes the list rebind its rows.
                    Listv.Adapter = adapter;
                }
            };
            // Ticks every 1000 ms from creation until the Online item disables it or OnDestroy
            // disposes it.
            aTimer = new System.Timers.Timer(1000);
            aTimer.Elapsed += OnTimedEvent;
            aTimer.Enabled = true;
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // Disposing stops the timer so no tick reaches this activity after it is destroyed.
            aTimer.Dispose();
        }
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {

            iOffline = iOffline + 1;
            if (!CrossConnectivity.Current.IsConnected)
            {
                

                if (iOffline == 1)
                {
                    // Each title change hops to the thread pool and then to the UI thread; only
                    // the number of dots differs between the three branches.
                    ThreadPool.QueueUserWorkItem(o =>
                    {


                        RunOnUiThread(() =>
                        {
                            if (SplashActivity.currentapiVersion > 10)
                            {
                                ActionBar.Title = ".در حال اتصال";
                            }
                            else
                            {
                                this.Title = ".در حال اتصال";
                            }
                        });
                    });
                }
                else if (iOffline == 2)
                {
                    ThreadPool.QueueUserWorkItem(o =>
                    {


                        RunOnUiThread(() =>
                        {
                            if (SplashActivity.currentapiVersion > 10)
                            {
                                ActionBar.Title = "..در حال اتصال";
                            }
                            else
                            {
                                this.Title = "..در حال اتصال";
                            }
                        });
                    });
                }

                else if (iOffline == 3)
                {
                    ThreadPool.QueueUserWorkItem(o =>
                    {


                        RunOnUiThread(() =>
                        {
                            if (SplashActivity.currentapiVersion > 10)
                            {
                                ActionBar.Title = "...در حال اتصال";
                            }
                            else
                            {
                                this.Title = "...در حال اتصال";
                            }
                        });
                    });
                }
                // Reached only while offline, so the counter wraps from 4 back to 0 and the next
                // tick shows one dot again.
                if (iOffline > 3)
                {
                    iOffline = 0;
                }
            }
            else
            {
                // While online every tick sets the same string resource as the title.
                ThreadPool.QueueUserWorkItem(o =>
                {
                    RunOnUiThread(() =>
                    {
                        if (SplashActivity.currentapiVersion > 10)
                        {
                            ActionBar.Title = GetString(Resource.String.imageoffilne);
                        }
                        else
                        {
                            this.Title = GetString(Resource.String.imageoffilne);
                        }
                    });
                });

            }
        }
    }
    /// <summary>
    /// Derives from ArrayAdapter but overrides Count and GetView to work from its own lists of
    /// file-name rows, ignoring the base array. The static filterdata mirrors the shown list for
    /// the activity's click handlers and is overwritten by whichever adapter was built or filtered
    /// last.
    /// </summary>
    internal class ListBarcodeOfflineAdapter : ArrayAdapter, IFilterable
    {

        private List<lists> items;
        private List<lists> _originalData;
        public List<lists> _filterData;
        /// <summary>
        /// Static, so it is shared across instances and read by ListBarcodeOffline's tap and
        /// long-press handlers.
        /// </summary>
        public static List<lists> filterdata;
        Android.App.Activity context;
        private Android.Graphics.Bitmap imageBitmap;

        /*Defining adapter class which inherits ArrayAdapter class
         * of Android to match the ListView against ArrayAdapter and 
         * return item count, Item and ItemId
         **/
        public ListBarcodeOfflineAdapter(Android.App.Activity c, int textid, string[] filenames) : base(c, textid, filenames)
        {
           
            this.context = c;
            // Created once here and returned on every read of the Filter property.
            filter = new SuggestionsFilter(this);
            items = new List<lists>();
            // The loop runs one past the last index; the failing access is caught, so exactly
            // filenames.Length items are added.
            for (int i = 0; i <= filenames.Length; i++)
            {
                try
                {
                    items.Add(new lists { name = filenames[i] });
                   

                }
                catch (Exception)
                {

                   
                }
             }
           
            // Assign the list to _filterData and _originalData.
            this._filterData = items;
            // All three fields refer to one List instance, so a RemoveAt through _filterData also
            // shrinks _originalData and filterdata until a filter result replaces _filterData.
            this._originalData = items;
            filterdata = items;
        }


        /*Overriding getCount() method of ArrayAdapter class
        * to set list items count to be displayed, here getCount() 
        * defines the count of list items to be displayed in listview          
        **/
        public override int Count
        {
            get
            {
                // The count follows the shown list, so the ListView asks for exactly as many rows
                // as the filter left.
                return _filterData.Count;
            }
        }


        public override Java.Lang.Object GetItem(int position)
        {
            // Returns the position itself rather than a row object.
            return position;
        }


        public override long GetItemId(int position)
        {
           
            return position;
        }


        /*getView() method has been overriden here to define List View 
         * visibility against the List Items, in this method the layout 
         * resource has been inflated to visualize it using Graphical User Interface
         **/
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            /*Declaring varialbe to hold the reference for the layout resources here*/
            MyViewHolder holder = null;
            View view = convertView;
            var item = items[position];
            // A recycled row carries its holder in Tag, and a new row is inflated only when no
            // holder is found.
            if (view != null)
                holder = view.Tag as MyViewHolder;

            /*Checking program whether its empty, if empty create new one*/
            if (holder == null)
            {
                /*Creating new object for list row items defining its resource*/
                holder = new MyViewHolder();
                /*Inflating list row Layout here*/
                view = context.LayoutInflater.Inflate(Resource.Layout.listdata, null);

                /*Fetching reference to TextView for the resource*/
                holder.Name = view.FindViewById(Resource.Id.textViewlist) as TextView;

                /*Making the changes in the layout resource*/
                view.Tag = holder;
            }

            // The text comes from _filterData at this position, so rows show the filtered names in
            // filtered order.
            holder.Name.Text = _filterData[position].name.ToString();

            return view;
        }

        /// <summary>
        /// Resets the Search list
        /// </summary>
        public void ResetSearch()
        {
            // Points both the shown list and the static mirror back at the original list instance
            // and refreshes the view. It is called by the text box when cleared and by
            // PerformFiltering on a null constraint.
            _filterData = this._originalData;
            filterdata = this._originalData;
            this.NotifyDataSetChanged();
        }

        public void Remove(int position)
        {
            // Removes from the shown list only; whether the original list shrinks too depends on
            // whether both fields still hold the same instance.
            _filterData.RemoveAt(position);
            this.NotifyDataSetChanged();
        }
        #region Filter Class
        public override Android.Widget.Filter Filter
        {
            get { return filter; }
        }

        private Android.Widget.Filter filter;

        private class SuggestionsFilter : Android.Widget.Filter
        {
            readonly ListBarcodeOfflineAdapter adapter;
            /// <summary>
            /// Carries the matching rows from PerformFiltering to PublishResults, since
            /// results.Values holds only Java strings, not the row objects.
            /// </summary>
            private System.Collections.Generic.List<lists> found;

            public SuggestionsFilter(ListBarcodeOfflineAdapter adapter)
            {
                this.adapter = adapter;
            }



            /// <summary>
            /// Here criteria is to compare constraint value with the list Name property either StartWith or Contain
            /// </summary>
            /// <param name="constraint"></param>
            /// <returns></returns>
            protected override Android.Widget.Filter.FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                Android.Widget.Filter.FilterResults results = new Android.Widget.Filter.FilterResults();

                // A null constraint resets the adapter right away and returns empty results;
                // PublishResults then just refreshes the view.
                if (constraint != null)
                {

                    string searchFor = constraint.ToString();

                    System.Console.WriteLine("searchFor:" + searchFor);

                    // Ordinal, case-insensitive substring match on the file name, e.g. "png"
                    // matches "Coupon.PNG".
                    var suggestions =
                      from i in this.adapter._originalData
                      where
                      i.name.IndexOf(searchFor, StringComparison.OrdinalIgnoreCase) >= 0
                      select i;

                    System.Collections.Generic.List<lists> ls = new System.Collections.Generic.List<lists>();
                    foreach (lists li in suggestions)
                    {
                        ls.Add(li);
                    }
                    // The adapter's list is replaced in PublishResults, on the UI thread.
                    found = ls;
                    System.Console.WriteLine("resultCount:" + ls.Count);
                    // Values and Count are filled with the names as Java strings, but
                    // PublishResults takes its rows from found instead.
                    Java.Lang.Object[] nsuggestions = new Java.Lang.Object[ls.Count];
                    for (int i = 0; i < ls.Count; i++)
                    {
                        nsuggestions[i] = new Java.Lang.String(ls[i].name);
                    }

                    results.Values = nsuggestions; ;
                    results.Count = ls.Count;

                }
                else
                {
                    adapter.ResetSearch();
                }

                return results;
            }

            /// <summary>
            /// When Filtering is completed this function is fired or say event function which publishResults
            /// </summary>
            /// <param name="constraint"></param>
            /// <param name="results"></param>
            protected override void PublishResults(Java.Lang.ICharSequence constraint, Android.Widget.Filter.FilterResults results)
            {
                // The lists are swapped only for a non-null constraint, while the view is
                // refreshed in both cases.
                if (constraint != null)
                {
                    adapter._filterData = found;
                    filterdata = found;
                }
                adapter.NotifyDataSetChanged();
            }
        }
        #endregion
    }

    /// <summary>
    /// Row model holding just the file name.
    /// </summary>
    public class lists
    {


        public string name { get; set; }




    }
}
