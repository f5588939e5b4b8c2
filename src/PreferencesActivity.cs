/*
 * Shows a list of preference categories and lets a signed-in user pick, for one category at a
 * time, any number of its sub-items in a multi-choice dialog, then saves that choice through
 * SplashActivity.myServpref. Tapping a category loads its items and the user's saved picks as
 * '|'-separated strings, splits them into parallel arrays, and fills l_category so each dialog row
 * shares its index with one entry. The row click handler and the dialog's OK callback both read
 * the fields set by OnListItemClick (listviewindustry, l_category, wordsindustry, var_parent), so
 * they only work after a load has finished. Without an email the user is sent to
 * MainActivityLogin, and leaving by back or home sets flagpreference before finishing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Provider;
using Android.Views;
using Android.Widget;
using Plugin.Connectivity;
using UK.CO.Chrisjenx.Calligraphy;

namespace VelreNex
{
    [Android.App.Activity(Label = "", Theme = "@style/MyTheme")]
    public class PreferencesActivity : Android.App.Activity
    {
        /// <summary>
        /// Category id (id_in) of the tapped row; passed to the load, the saved-picks lookup and
        /// the save.
        /// </summary>
        string var_parent;
        /// <summary>
        /// Set to true each time the activity is left through the back key or the home button.
        /// </summary>
        public static bool flagpreference;
        Android.App.ProgressDialog progressDialog;
        private ListView listviewindustry;
        /// <summary>
        /// One entry per row of the choice dialog, in the same order as wordsindustry, so a list
        /// position is also an index here.
        /// </summary>
        private List<multiselection> l_category;
        /// <summary>
        /// Parallel arrays from splitting the service strings on '|': row names and the matching
        /// item ids.
        /// </summary>
        string[] wordsindustry, wordsid;
        /// <summary>
        /// Row state for the choice dialog: num_pref holds the item id, indexselected its row
        /// position, and selction mirrors the row's checked state. icon and parent are never set in
        /// this activity.
        /// </summary>
        public class multiselection
        {
            public string icon { get; set; }
            public string descdetail { get; set; }
            public string num_pref { get; set; }
            public string parent { get; set; }
            public bool selction { get; set; }
            public int indexselected { get; set; }
        }
        /// <summary>
        /// Only the industry array is filled here, to feed the dialog's ArrayAdapter.
        /// </summary>
        public struct industrydata
        {
            public string[] industry_id, industry, parent;
        };
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Up button in the action bar. A non-cancelable loading dialog stays up while a
                // worker thread sets the flag and finishes, and the dismiss is posted back to the
                // UI thread.
                case Android.Resource.Id.Home:
                    Android.App.ProgressDialog progressDialog = new Android.App.ProgressDialog(this,Resource.Style.StyledDialog);
                    progressDialog.SetMessage(GetString(Resource.String.loading));
                    progressDialog.SetCancelable(false);
                    progressDialog.Show();
                    new Thread(new ThreadStart(delegate
                    {
                        PreferencesActivity.flagpreference = true;
                        this.Finish();
                        RunOnUiThread(() => progressDialog.Dismiss());
                    })).Start();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }
        public override void OnBackPressed()
        {
            // Same steps as the Home path, except the dialog here is left cancelable;
            // base.OnBackPressed is not called, so the activity closes only through Finish.
            Android.App.ProgressDialog progressDialog = new Android.App.ProgressDialog(this, Resource.Style.StyledDialog);
            progressDialog.SetMessage(GetString(Resource.String.loading));
            progressDialog.Show();
            new Thread(new ThreadStart(delegate
            {
                PreferencesActivity.flagpreference = true;
                this.Finish();
                RunOnUiThread(() => progressDialog.Dismiss());
            })).Start();
        }
        protected override void OnResume()
        {
            base.OnResume();
            // Clears BarcodeActivity.barcodeflag each time this activity comes to the front.
            if (BarcodeActivity.barcodeflag == true)
            {
                BarcodeActivity.barcodeflag = false;
            }
        }
        protected override void OnPause()
        {
            base.OnPause();
                // Clears OfferListActivity.backgroundhomeflag whenever this activity is paused.
                OfferListActivity.backgroundhomeflag = false;
        }
        protected override void AttachBaseContext(Android.Content.Context @base)
        {
            // Wrapping the context lets Calligraphy apply its font settings to every view this
            // activity inflates.
            base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
        }
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            // The default font is set before SetContentView, so the layout below is inflated with
            // it.
            UK.CO.Chrisjenx.Calligraphy.CalligraphyConfig.InitDefault(new UK.CO.Chrisjenx.Calligraphy.CalligraphyConfig.Builder()
                    .SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf")
                    .SetFontAttrId(Resource.Attribute.fontPath)
                    .Build()
                    );
            GC.Collect();
            this.SetContentView(Resource.Layout.activity_preference);
            this.ActionBar.SetHomeButtonEnabled(true);
            this.ActionBar.SetDisplayHomeAsUpEnabled(true);
            this.ActionBar.SetDisplayShowHomeEnabled(true);
            // Looks up the platform's action bar title view; 0 means it was not found, and the
            // title is then left as it is.
            int resId = Resources.GetIdentifier("action_bar_title", "id", "android");
            if (resId > 0)
            {
                var titleTextView = FindViewById<Android.Widget.TextView>(resId);
                var dm = Resources.DisplayMetrics;
                var prms = (Android.Widget.LinearLayout.LayoutParams)titleTextView.LayoutParameters;
                prms.Gravity = Android.Views.GravityFlags.CenterHorizontal;
                // Stretching the title to the full screen width is what lets the center gravity
                // center it on screen.
                prms.Width = dm.WidthPixels;
                titleTextView.LayoutParameters = prms;
                titleTextView.Gravity = Android.Views.GravityFlags.Center;

            }
            this.ActionBar.Title = GetString(Resource.String.preference);
            ListView list2 = base.FindViewById<ListView>(Resource.Id.listPreference);
            list2.Adapter = new PreferenceAdapter(this);
            list2.ItemClick += OnListItemClick;
            this.ActionBar.SetIcon(global::Android.Resource.Color.Transparent);
            // With no categories to show, the user is sent to login with whereback set to
            // "preference" and this activity is closed.
            if (list2.Count == 0)
            {
                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(MainActivityLogin));
                intent.PutExtra("whereback", "preference");
                this.StartActivity(intent);
                this.Finish();
            }
        }
        /// <summary>
        /// In multiple choice mode the ListView has already toggled the row before ItemClick fires,
        /// so this copies that checked state into l_category at the same position.
        /// </summary>
        private void OnListItemClick_sub(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (!listviewindustry.IsItemChecked(e.Position))
            {
                listviewindustry.SetItemChecked(e.Position, false);
                l_category[e.Position].selction = false;
            }
            else
            {
                listviewindustry.SetItemChecked(e.Position, true);
                l_category[e.Position].selction = true;
            }
        }
        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            industrydata industry = default(industrydata);
            // Null or empty email opens login but, unlike OnCreate, leaves this activity open.
            if (SplashActivity.email == "" || SplashActivity.email == null)
            {
                Android.Content.Intent intent = new Android.Content.Intent(this, typeof(MainActivityLogin));
                intent.PutExtra("whereback", "preference");
                this.StartActivity(intent);
            }
            else
            {
                // Any exception not caught by the inner handlers ends here in the outer catch, and
                // no dialog is shown.
                try { 
                    var view = LayoutInflater.From(this).Inflate(Resource.Layout.layout_listalert, null);
                    // Created before loading but shown only after a successful load.
                    var choicedialog = new Android.App.AlertDialog.Builder(new ContextThemeWrapper(this, Resource.Style.AlertDialogCustom)).Create();
                    listviewindustry = view.FindViewById<ListView>(Resource.Id.listView1);
                    listviewindustry.ChoiceMode = ChoiceMode.Multiple;
                    // A fresh adapter is used only to map the tapped position to its category id.
                    var adapter = new PreferenceAdapter(this);
                    var_parent = adapter.GetItemAtPosition(e.Position).id_in;
                    string string_gettotal_id = "";
                    string string_gettotal_persian = "";
                    string string_gettotal_icon = "";
                    string string_getuser_id = "", string_getuser_ind_desc = "", string_pref_icon = "",string_order="", string_getuser_ind_num = ""; 
                    l_category = new List<multiselection>();
                   
                    // Offline: a no-network message is shown and no dialog opens.
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        try
                        {
                            SplashActivity.myServpref.getindustrydetail_lang(var_parent, out string_gettotal_id, out string_gettotal_persian, out string_gettotal_icon);
                            // Splitting an empty string gives one empty element, so an empty
                            // result still yields a single blank row.
                            wordsindustry = string_gettotal_persian.Split('|');
                            string[] wordsicon = string_gettotal_icon.Split('|');
                            wordsid = string_gettotal_id.Split('|');
                            industry.industry = new string[wordsindustry.Length];
                            for (int i = 0; i < wordsindustry.Length; i++)
                            {
                                industry.industry[i] = wordsindustry[i];
                                // If wordsid has fewer parts than wordsindustry, this index throws
                                // and the inner catch shows the offline dialog.
                                l_category.Add(new multiselection { selction = false, num_pref = wordsid[i], indexselected = i, descdetail = wordsindustry[i] });
                            }
                            SplashActivity.myServpref.checkuserpreference_lang_2(SplashActivity.email, var_parent, SplashActivity.androidid, out string_getuser_id, out string_getuser_ind_desc, out string_getuser_ind_num, out string_pref_icon, out string_order);
                            string[] wordsuser = string_getuser_id.Split('|');
                            string[] wordsdesc_user = string_getuser_ind_desc.Split('|');
                            string[] wordsorder = string_order.Split('|');
                            // The adapter has to be set before SetItemChecked, so that the checks
                            // refer to its rows.
                            listviewindustry.Adapter = new ArrayAdapter<string>(this, Resource.Layout.row, Resource.Id.nameTextView, industry.industry);
                            // Pre-checks saved picks: with wordsid ["4","7","9"] and wordsuser
                            // ["7"], row 1 is checked and every l_category entry with id "7" gets
                            // selction true.
                            for (int i = 0; i < wordsuser.Length; i++)
                            {
                                for (int j = 0; j < wordsindustry.Length; j++)
                                {
                                    if (wordsid[j] == wordsuser[i])
                                    {
                                        listviewindustry.SetItemChecked(j, true);
                                        foreach (multiselection x in l_category)
                                        {
                                            if (x.num_pref == wordsuser[i])
                                            {
                                                x.selction = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Any failure while loading or matching shows a warning whose OK
                            // closes this activity and opens ListBarcodeOffline.
                            RunOnUiThread(() =>
                            {
                                var localwarning = new Android.App.AlertDialog.Builder(this).Create();
                                localwarning.SetMessage(GetString(Resource.String.readoffline));
                                localwarning.SetButton(GetString(Resource.String.OK), (s, e1) =>
                                {
                                    this.Finish();
                                    Android.Content.Intent intent = new Android.Content.Intent(this, typeof(ListBarcodeOffline));
                                    this.StartActivity(intent);
                                });
                                localwarning.Show();
                                localwarning.GetButton(((int)Android.Content.DialogButtonType.Positive)).SetBackgroundResource(Resource.Drawable.button_shape);
                            });
                            // No choice dialog over a failed load: its OK would read stale rows.
                            return;
                        }
                    }
                    else
                    {
                        var builder2 = new Android.App.AlertDialog.Builder(this);
                        builder2.SetMessage(GetString(Resource.String.nonetwork));
                        builder2.Show();
                        return;
                    }
                    // Attached only after a successful load, so clicks always find l_category
                    // filled.
                    listviewindustry.ItemClick += OnListItemClick_sub;
                    choicedialog.SetView(view);
                    // Joins the ids and row indices of selected rows: rows 0 and 2 with ids "4"
                    // and "9" give "4|9" and "0|2".
                    choicedialog.SetButton(GetString(Resource.String.OK), (ss1, e1) =>
                    {
                        string mystring_selected = "",mystringindex_selected="";
                        for(int i = 0; i < wordsindustry.Length; i++)
                        {
                            if (l_category[i].selction == true)
                            {
                                mystring_selected = mystring_selected + l_category[i].num_pref + "|";
                                mystringindex_selected = mystringindex_selected + l_category[i].indexselected + "|";
                            }
                        }
                        if (mystring_selected != "")
                        {
                            // Drops the trailing '|'; with nothing selected both strings stay
                            // empty and are sent as is.
                            mystring_selected = mystring_selected.Substring(0, mystring_selected.Length - 1);
                            mystringindex_selected = mystringindex_selected.Substring(0, mystringindex_selected.Length - 1);
                           
                        }
                        try
                        {
                            // Saves the choice for this user, device, language and category.
                            SplashActivity.myServpref.userpreferenceset_lang(SplashActivity.email, SplashActivity.androidid, mystring_selected, mystringindex_selected,SplashActivity.lang,var_parent);
                        }
                        catch
                        {
                            // Not saved: the stored choice stays as it was.
                            new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.nonetwork)).Show();
                            return;
                        }
                        
                        // Runs only after a successful save, resetting the category position and
                        // the cached filtered offers.
                        CategoryList.resumeindexcategory = 0;
                        OfferListActivity.offersfiltered = null;
                    });
                    choicedialog.Show();
                    // GetButton returns the button only once the dialog has been shown, so the
                    // styling comes after Show.
                    choicedialog.GetButton(((int)Android.Content.DialogButtonType.Positive)).SetBackgroundResource(Resource.Drawable.button_shape);
                }
                catch(Exception)
                {
                }
            }
        }
    }
}
