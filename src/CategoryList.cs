/*
 * When a user is logged in and this is the first creation, fetches the user's saved category
 * preferences on a background thread and keeps the categories that match the current language. It
 * then requests nearby offers for those categories into the shared
 * OfferListActivity.offersfiltered array. The UI thread waits until that array is set, the worker
 * reports there is nothing to show, or connectivity drops. It then binds the offers to a grid
 * whose column count depends on the physical screen diagonal. A static counter makes later
 * creations skip the fetch and reuse the stored array, and a failed fetch posts a dialog leading
 * to the offline list.
 */
using System;
using System.Threading;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using VelreNex.MyWebService;
using Android.Views;
using System.IO;
using Android.Graphics;
using Android.Util;
using Android.Support.V4.App;
using Plugin.Connectivity;

namespace VelreNex
{
    [Activity(Label = "Category")]
    public class CategoryList : Android.Support.V4.App.Fragment 
    {
        /// <summary>
        /// Static, so it is shared by every instance; it counts finished fetch attempts. While it
        /// is 0 the fetch runs and OnCreateView waits for it, and once the worker increments it,
        /// later views reuse the stored offers.
        /// </summary>
        public static int resumeindexcategory = 0;
        /// <summary>
        /// Set by the worker when there is nothing to fetch or the call fails, so the wait loop
        /// ends even though offersfiltered stays null; it is cleared again after the wait.
        /// </summary>
        public bool nullvaluebool = false;

        /// <summary>
        /// Inflates the layout, optionally starts the fetch, and blocks until the fetch settles. It
        /// then fills either the grid or the error text; any exception while binding, including a
        /// still-null offersfiltered, ends in the error text.
        /// </summary>
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v = inflater.Inflate(Resource.Layout.categorylist, null);
            string filters = "";
            // A null email means no logged-in user: both fetch and wait are skipped and whatever
            // offersfiltered already holds is bound.
            if (SplashActivity.email != null)
            {
                if (resumeindexcategory < 1)
                {
                    VelreNex.MyWebService.geo geolocation = new VelreNex.MyWebService.geo();
                    VelreNex.MyWebService.filter offerfilters = new VelreNex.MyWebService.filter();
                    // For language codes "1" and "6" the coordinates pass unchanged; for any other
                    // code commas become dots, e.g. "35,7" becomes "35.7", so the service always
                    // gets a dot decimal separator.
                    if (SplashActivity.lang == "1" || SplashActivity.lang=="6")
                    {
                        
                        geolocation.latit = SplashActivity.latitmain;
                        geolocation.longit = SplashActivity.longitmain;
                    }
                    else
                    {
                        geolocation.latit = SplashActivity.latitmain.Replace(',','.');
                        geolocation.longit = SplashActivity.longitmain.Replace(',', '.');
                    }
                    
                    offerfilters.name = "";
                    // These locals receive the out values of the preference call below.
                    string industry_id = "";
                    string industry = "";
                    string id = "";
                    string in_lang = "";
                    string in_parent = "";
                    if (CrossConnectivity.Current.IsConnected)
                    {

                        // The dialog cannot be cancelled by the user; the worker dismisses it
                        // after both success and failure.
                        ProgressDialog progressDialog = new ProgressDialog(Activity, Resource.Style.AppThemealert);
                        progressDialog.SetMessage(GetString(Resource.String.notification));
                        progressDialog.SetCancelable(false);
                        progressDialog.Show();
                        // The worker writes to captured locals and to the static offersfiltered,
                        // which the UI thread reads after the wait loop below.
                        new Thread(() =>
                        {

                            try
                            {
                               

                                // industry and in_lang come back as '|'-separated lists aligned by
                                // index, entry i of in_lang being the language of category i.
                                SplashActivity.myServpref.checkuserpreferencekol_lang_2(SplashActivity.email,SplashActivity.androidid, out industry_id, out industry, out id, out in_lang, out in_parent);

                           
                                String[] categorylist = industry.Split('|');
                                String[] in_lang1 = in_lang.Split('|');
                                String fields1 = "";
                                // Keeps categories whose language equals the current one, e.g.
                                // industry "A|B|C", in_lang "1|2|1" and lang "1" give fields1
                                // "A|C|". If in_lang has fewer entries, the index throws and the
                                // outer catch handles it as a failure.
                                for (int i = 0; i < categorylist.Length; i++)
                                {

                                    if (SplashActivity.lang == in_lang1[i])
                                    {
                                        fields1 = fields1 + categorylist[i] + "|";
                                    }
                                }
                                // Drops the trailing separator, so "A|C|" becomes "A|C"; an empty
                                // fields1 means no category in this language.
                                if (fields1 != "")
                                {
                                    filters = fields1.Substring(0, fields1.Length - 1);
                                }
                                offerfilters.industry = filters;
                                // With no matching category, offersfiltered becomes null and the
                                // flag ends the wait; binding then reaches the error text.
                                if (filters == "")
                                {
                                    try
                                    {
                                        OfferListActivity.offersfiltered = null;
                                        nullvaluebool = true;
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }
                                else
                                {
                                    // The result replaces the shared array that the grid adapter
                                    // and later creations read.
                                    OfferListActivity.offersfiltered = SplashActivity.myServpref.offermethodnearby("", geolocation, offerfilters, "100",SplashActivity.androidid);
                                }

                              

                            }
                            catch
                            {
                                // Any failure in the fetch ends the wait through the flag and
                                // posts the offline dialog to the UI thread.
                                nullvaluebool = true;
                                Activity.RunOnUiThread(ShowOfflineDialog);
                            }
                            // Incremented on success and failure alike, so a later OnCreateView
                            // never fetches again.
                            resumeindexcategory++;

                            progressDialog.Dismiss();

                        }).Start();
                        
                    }
                    else
                    {
                        // When offline at first creation only a message appears; the counter stays
                        // 0, so the next creation tries again.
                        Activity.RunOnUiThread(() =>
                        {
                            new Android.App.AlertDialog.Builder(Activity).SetMessage(GetString(Resource.String.intterneterror)).Show();
                        });

                    }

                }
               
            }
            GridView gridview = v.FindViewById<GridView>(Resource.Id.gridViewcategory);
            TextView textviewcategory = v.FindViewById<TextView>(Resource.Id.textViewcategory); 
            try
            {
                DisplayMetrics displaymetric = Resources.DisplayMetrics;
                // The diagonal is measured in inches from the pixels and dpi of each axis. For
                // example, 1200x1920 px at 213 dpi gives about 5.63 and 9.01 inches, a diagonal of
                // about 10.6, and so two columns.
                double screenInches = Math.Sqrt(Math.Pow(displaymetric.WidthPixels / displaymetric.Xdpi, 2) + Math.Pow(displaymetric.HeightPixels / displaymetric.Ydpi, 2));
                if (screenInches >= 7)
                {
                    gridview.SetNumColumns(2); 
                }
                else
                {
                    gridview.SetNumColumns(1);
                }
                gridview.SetPadding(5, 5, 5, 0);
                if (SplashActivity.email != null)
                {
                    // Spins on the calling thread until the worker stores offers, sets
                    // nullvaluebool, or connectivity is lost; it only spins while the counter is
                    // still 0.
                    if (resumeindexcategory == 0) 
                    {
                        do
                        {

                        }
                        while (OfferListActivity.offersfiltered == null && (nullvaluebool == false && CrossConnectivity.Current.IsConnected == true));

                    }
                }
                // Cleared so that a flag left from this fetch cannot cut short a later wait.
                nullvaluebool = false;
           
                // An empty array shows the error text; a null array throws here and the catch
                // shows the same text.
                if (OfferListActivity.offersfiltered.Length == 0)
                {
                    textviewcategory.Visibility = ViewStates.Visible;
                    textviewcategory.Text = GetString(Resource.String.errorresultoffer);
                    gridview.Visibility = ViewStates.Gone;
                }
                else
                {
                    // Without a logged-in user the grid is shown with no adapter.
                    if (SplashActivity.email == null)
                    {
                    gridview.Adapter = null;
                    }
                    else
                    {
                        gridview.Adapter = new OfferListAdapter(Activity, OfferListActivity.offersfiltered);
                    }
                    gridview.Visibility = ViewStates.Visible;
                    gridview.ItemClick += ListOnItemClick1;
                    textviewcategory.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception)
            {
                textviewcategory.Visibility = ViewStates.Visible;
                textviewcategory.Text = GetString(Resource.String.errorresultoffer);
                gridview.Visibility = ViewStates.Gone;
            
            }
            return v;
        }

         
        /// <summary>
        /// Passes the tapped position as the string extra "Code" together with the "Category"
        /// marker, and sets backgroundhomeflag before starting the filter activity.
        /// </summary>
        void ListOnItemClick1(object sender, AdapterView.ItemClickEventArgs itemClickEventArgs)
        {
           var intent = new Intent(Activity,typeof(CatagoryListFilter));
            OfferListActivity.backgroundhomeflag = true;
            intent.PutExtra("Code", itemClickEventArgs.Position.ToString());
            intent.PutExtra("offerorcategory", "Category");
            StartActivity(intent);
        }
        /// <summary>
        /// Runs on the UI thread through RunOnUiThread; its single button opens ListBarcodeOffline,
        /// the list of saved files.
        /// </summary>
        private void ShowOfflineDialog()
        {

            Android.App.AlertDialog offlinedialog = new AlertDialog.Builder(Activity).Create();

            offlinedialog.SetMessage(GetString(Resource.String.errofflineopen));
            offlinedialog.SetButton(GetString(Resource.String.offlinebutton), (s, e) =>
            {
                var intent = new Intent(Activity, typeof(ListBarcodeOffline));
                StartActivity(intent);

            });
            // The dialog is shown before its button is styled, because an AlertDialog creates its
            // buttons when it is shown.
            offlinedialog.Show();
            // The positive button slot is the one SetButton above fills.
            offlinedialog.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.stylebutton);

        }
    }
}                        
