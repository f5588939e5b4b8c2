/*
 * Shows one discount offer picked from static offer lists held by OfferListActivity, with a QR
 * code built from the offer, the user and the stored location, and lets the user save, remove or
 * redeem it through SplashActivity.myServpref. OnCreate picks the list and the index from intent
 * extras and static text fields of CatagoryListFilter, OfferDetailMap and OfferDetail, copies the
 * entry into fields, wires both buttons, asks the service whether the offer was already redeemed,
 * and finally draws the code. Saving goes through saveorredeem, which posts the service call on a
 * background thread, and failures come back through RunOnUiThread. Every service failure shows the
 * same dialog, whose OK closes this screen and opens ListBarcodeOffline. The public static flags
 * barcodeflag and barcodeflagremove are only ever set here, never cleared.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Text;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.OS;
using Android.Views;
using Android.Text;
using Android.Content;
using Android.Support.V4.App;
using Android.Provider;
using Android.Runtime;
using Android.Content.PM;
using Plugin.Connectivity;
using UK.CO.Chrisjenx.Calligraphy;
using ZXing;
using ZXing.QrCode;
using ZXing.Common;
using Java.Util;




namespace VelreNex
{
    /// <summary>
    /// The label is empty, so the action bar shows no title unless OnCreate sets one for the
    /// offerfordisplay case. Locking to portrait means rotation does not recreate the activity, so
    /// the layout choices and the redeem check made in OnCreate run once per opening.
    /// </summary>
    [Activity(Label = "", Theme = "@style/MyTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class BarcodeActivity : Activity
    {
        /// <summary>
        /// Client value of the shown entry, passed to insertredeem2 when redeeming; OnCreate fills
        /// it for every list before any button can be pressed.
        /// </summary>
        public string client; 
        /// <summary>
        /// Offer id of the shown entry, used by checkredeem, insertredeem2, redeemagain and by the
        /// save calls that pass this.offerid rather than a local copy.
        /// </summary>
        public string offerid;
        /// <summary>
        /// Copied from SplashActivity.email only when the entry does not come from the saved list;
        /// the service calls read SplashActivity.email directly instead.
        /// </summary>
        public string email;
        /// <summary>
        /// Index of the entry as text, copied from the same static field OnCreate used to find it.
        /// saveorredeem and the Remove handler turn it back into a number with Convert.ToInt16, so
        /// it must be a whole number in the Int16 range; it stays null until OnCreate sets it.
        /// </summary>
        public string txt;
        /// <summary>
        /// Offer type; only the value reward_program changes the layout, adding the row that counts
        /// the remaining redemptions.
        /// </summary>
        private string type="";
        /// <summary>
        /// Number of redemptions the reward needs, as text. OnCreate subtracts the service's count
        /// from it, so it must parse as an Int16 whenever a reward_program offer has already been
        /// redeemed.
        /// </summary>
        private string numclaim="";
        /// <summary>
        /// Text placed after the count in the reward row, both in the redeem handler and in the
        /// opening check.
        /// </summary>
        private string getdesc="";
        /// <summary>
        /// Picks the list when myoffers is not myoffer: offersfiltered, offerfordisplay, or any
        /// other value for offersnearby. The fallback Data not available therefore also lands in
        /// the offersnearby branch.
        /// </summary>
        public string filterpart;
        /// <summary>
        /// Set to true at the end of every saveorredeem call, whether or not a connection was
        /// present; being static it outlives this screen.
        /// </summary>
        public static bool barcodeflag = false;
        /// <summary>
        /// Set to true on the worker thread only after deleteitemmyoffer returns without throwing.
        /// </summary>
        public static bool barcodeflagremove = false;
        /// <summary>
        /// The offerorcategory extra. The value myoffer means the entry comes from
        /// OfferListActivity.myoffer; that test is made before filterpart everywhere and turns the
        /// save button into Remove.
        /// </summary>
        string myoffers;

        /// <summary>
        /// Wraps the base context so the Calligraphy library can apply its configured fonts to the
        /// views this activity inflates.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
        }


        /// <summary>
        /// The home arrow, enabled near the end of OnCreate, closes this screen; every other menu
        /// item goes to the base handler.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    {
                        System.GC.Collect();
                        Finish();
                        return true;
                    }
            }
            return base.OnOptionsItemSelected(item);
        }


        protected override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Steps run in a fixed order: font, layout, entry lookup, button wiring, redeem check, QR
        /// code. The lookups read static lists and indexes owned by other classes, so those must be
        /// filled before this screen opens; a bad index or an empty display list throws here
        /// outside any try.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);


            // Sets the default font file and the attribute that names per-view fonts; it runs
            // before SetContentView, so the views inflated below are built after the config is in
            // place.
            CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder()
                .SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf")
                .SetFontAttrId(Resource.Attribute.fontPath)
                .Build()
            );


            Android.Util.DisplayMetrics metrics = Resources.DisplayMetrics;
            // Screen diagonal in inches, from pixels divided by dots per inch on each axis.
            // Example: 1080 by 1920 pixels at 420 dpi gives 2.57 and 4.57 inches, and sqrt(6.61 +
            // 20.90) is about 5.24, which picks the BarCode layout and the small-screen branches
            // below.
            double inch = Math.Sqrt(Math.Pow(metrics.WidthPixels / metrics.Xdpi, 2)
                      + Math.Pow(metrics.HeightPixels / metrics.Ydpi, 2));




            // Diagonals of seven inches or more get BarCode1. Later checks use a six-inch limit
            // instead, so a 6.5-inch screen gets the BarCode layout but the larger weight sums.
            if (inch >= (7))
            {

                SetContentView(Resource.Layout.BarCode1);
            }
            else
            {
                SetContentView(Resource.Layout.BarCode);
            }
            // True means the button saves and false means it removes; the click handler reads it
            // to choose the in-progress label.
            Boolean strsaveorremove = true;
            // The ?? fallbacks keep the later string comparisons working when an extra is missing;
            // the fallback text matches none of the tested values.
            this.filterpart = this.Intent.GetStringExtra("Code") ?? "Data not available";
            this.myoffers = this.Intent.GetStringExtra("offerorcategory") ?? "Data not available";

            // The login screen passes on only the title, so its static copy of the map detail's
            // Code picks the offerfordisplay list here (and the title). It is used once: later
            // openings from the other detail screens follow their own Code.
            if (MainActivityLogin.text == "offerfordisplay")
            {
                this.filterpart = "offerfordisplay";
                this.Title = MainActivityLogin.codetitle;
                MainActivityLogin.text = null;
            }

            Button buttonsave = FindViewById<Button>(Resource.Id.buttonsave);
            Button buttonredeem = FindViewById<Button>(Resource.Id.buttonredeem);
            TextView textleft = FindViewById<TextView>(Resource.Id.textleft);
            LinearLayout layouthor1 = FindViewById<LinearLayout>(Resource.Id.layouthor1);
           
            // The saved-list case shows Remove, every other case shows Save; the handler below
            // takes the same branch on myoffers.
            if (this.myoffers == "myoffer")
            {
                buttonsave.Text = GetString(Resource.String.Remove);
                strsaveorremove = false;
            }
            else
            {
                buttonsave.Text = GetString(Resource.String.Save);
                strsaveorremove = true;
            }


            // Runs on the UI thread. In both paths the service call is started on a background
            // thread, so the progress dialog closes as soon as the work has started, and the
            // button keeps its in-progress label afterwards.
            buttonsave.Click += async (a, c) =>
            {

                var progressDialog = Android.App.ProgressDialog.Show(this, GetString(Resource.String.PleaseWait), GetString(Resource.String.saveorredeem), true);
                if (strsaveorremove)
                {
                    buttonsave.Text = GetString(Resource.String.saveing);
                }
                else
                {
                    buttonsave.Text = GetString(Resource.String.removing); ;
                }

                // Remove path: needs a connection, then deletes the entry from the user's saved
                // offers on a worker thread.
                if (this.myoffers == "myoffer")
                {
                    String email = "";
                    email = SplashActivity.email;
                    if (CrossConnectivity.Current.IsConnected)
                    {

                        new Thread(new ThreadStart(delegate
                        {
                            try
                            {
                                // The entry is looked up again by txt on the worker thread.
                                // barcodeflagremove is set only if the delete returns, and any
                                // exception, including a bad index, goes to the catch.
                                SplashActivity.myServpref.deleteitemmyoffer(email, OfferListActivity.myoffer[Convert.ToInt16(txt)].offerid);
                                barcodeflagremove = true;
                            }

                            catch
                            {
                                // Dialogs must be built on the UI thread, so the failure is posted
                                // back. OK closes this screen and opens ListBarcodeOffline; the
                                // positive button is styled after Show because GetButton only
                                // returns it once the dialog is shown.
                                RunOnUiThread(() =>
                                {
                                    Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                    alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                    alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                    {


                                        this.Finish();

                                        Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                        this.StartActivity(intent);

                                    });


                                    alert.Show();

                                    Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                    buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                                });

                            }
                        })).Start();
                    }
                    else
                    {
                        // Without a connection only a message appears; the screen stays open and
                        // nothing is sent.
                        RunOnUiThread(() =>
                        {
                            new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();
                        });
                    }
                }
                else
                {
                    // Save path: saveorredeem reads the entry by txt and starts the service call
                    // itself.
                    saveorredeem();
                }

                // The handler already runs on the UI thread, so RunOnUiThread runs this at once
                // rather than after the worker finishes.
                RunOnUiThread(() => { progressDialog.Dismiss(); });

            };
            // Early copy of the entry's ids for the non-saved lists. The block below sets client
            // and offerid again from the same entry, so only the email copy is new here; a
            // non-numeric index throws FormatException at this point.
            if (this.myoffers != "myoffer"){
                if (this.filterpart == "offersfiltered")
                {

                    offerid = OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].offerid;
                    client = OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].client;
                    email = SplashActivity.email;
                }
                else if (this.filterpart == "offerfordisplay")
                {

                    offerid = OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].offerid;
                    client = OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].client;
                    email = SplashActivity.email;
                }
                else
                {
                    client = OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].client;
                    email = SplashActivity.email;
                }
            }
            

            // Shows the home arrow that OnOptionsItemSelected turns into Finish.
            this.ActionBar.SetHomeButtonEnabled(true);
            this.ActionBar.SetDisplayHomeAsUpEnabled(true);
            this.ActionBar.SetDisplayShowHomeEnabled(true);


            // layouthor1 is looked up twice, as layouthor1 above and linear1 here; the weight code
            // below works through layouthor1.
            ImageView BarCodeImageView = FindViewById<ImageView>(Resource.Id.barcode);
            LinearLayout linear1 = FindViewById<LinearLayout>(Resource.Id.layouthor1);
            LinearLayout linearlefttext = FindViewById<LinearLayout>(Resource.Id.linearlefttext);
            LinearLayout toppanel = (LinearLayout)FindViewById(Resource.Id.topPanel);
            
            TextView textname = FindViewById<TextView>(Resource.Id.textname);
            TextView textdesc = FindViewById<TextView>(Resource.Id.textdesc);
            TextView textfine = FindViewById<TextView>(Resource.Id.textfine);
            TextView offuntil = FindViewById<TextView>(Resource.Id.offuntil);
            TextView textfineprint = FindViewById<TextView>(Resource.Id.textfineprint);

            // The same four-way choice appears again for the QR payload and in saveorredeem, and
            // must stay in step: myoffer and offersfiltered use CatagoryListFilter.text,
            // offerfordisplay uses OfferDetailMap.text, and everything else uses offersnearby with
            // OfferDetail.text.
            if (this.myoffers == "myoffer")
            {
                // Keeps the index so the Remove and Save handlers can find the same entry later.
                this.txt = CatagoryListFilter.text;

                // Html.FromHtml turns the stored markup into plain text, so entities and tags in
                // the list data are not shown raw.
                textname.Text = Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].name).ToString();
                type = Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].type).ToString();
                textdesc.Text = Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].description).ToString();
                textfine.Text = Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].fineprint).ToString();

                client = Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].client).ToString();
                offerid = Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].offerid).ToString();

                // numclaim and getdesc are only shown for reward_program offers, in the row that
                // counts the remaining redemptions.
                this.numclaim = Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].numclaim).ToString(); ;
                this.getdesc = Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].getdesc).ToString(); ;

                
            }
            else if (this.filterpart == "offersfiltered")
            {
                // Same fields as the saved-list case, taken from offersfiltered with the same
                // CatagoryListFilter.text index.
                this.txt = CatagoryListFilter.text;
                textname.Text = Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].name).ToString();
                type = Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].type).ToString();
                textdesc.Text = Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].description).ToString();
                textfine.Text = Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].fineprint).ToString();

                client = Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].client).ToString();
                offerid = Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].offerid).ToString();

                this.numclaim = Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].numclaim).ToString(); ;
                this.getdesc = Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].getdesc).ToString(); ;

        }
            else if (this.filterpart == "offerfordisplay")
            {
                // This list takes its index from OfferDetailMap.text, the value that was checked
                // at the top of OnCreate.
                this.txt = OfferDetailMap.text;
                textname.Text = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].name).ToString();
                type = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].type).ToString();
                textdesc.Text = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].description).ToString();
                textfine.Text = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].fineprint).ToString();

                client = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].client).ToString();
                offerid = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].offerid).ToString();

                this.numclaim = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].numclaim).ToString(); ;
                this.getdesc = Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].getdesc).ToString(); ;
            }
            else
            {
                // Fallback for every other filterpart value, including the missing-extra text,
                // indexed by OfferDetail.text.
                this.txt = OfferDetail.text;
                textname.Text = Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].name).ToString();
                type = Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].type).ToString();
                textdesc.Text = Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].description).ToString();
                textfine.Text = Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].fineprint).ToString();

                client = Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].client).ToString();
                offerid = Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].offerid).ToString();

                this.numclaim = Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].numclaim).ToString(); ;
                this.getdesc = Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].getdesc).ToString(); ;
            }

            // Redeem

            buttonredeem.Click += async (a, c) =>
            {

                // Redeem records the redemption, switches the screen to the redeemed state and
                // saves a picture of it. A failed service call shows the offline dialog; a
                // picture that cannot be written leaves the redeemed screen as it is.
                if (CrossConnectivity.Current.IsConnected)
                {
                    new Thread(new ThreadStart(delegate
                    {
                    try
                    {
                        // Runs on a worker thread, so the screen does not wait for the service;
                        // the time stamp comes from DateTime.Now in the current culture, and the
                        // location comes from values SplashActivity already holds.
                        SplashActivity.myServpref.insertredeem2(SplashActivity.email, SplashActivity.namelastname, DateTime.Now.ToString(), SplashActivity.latitmain, SplashActivity.longitmain, this.offerid, this.client);

                        // The redeemed state and its picture are made on the UI thread.
                        RunOnUiThread(() =>
                        {
                        // A reward_program offer shows the count row. On this path the count is
                        // numclaim itself, because the number already redeemed is only fetched
                        // when the screen opens.
                        if (type == "reward_program")
                        {
                            textleft.Text = GetString(Resource.String.after) + " " + numclaim + " " + GetString(Resource.String.redeemof) + " " + getdesc + " " + GetString(Resource.String.numredeemed);
                            linearlefttext.Visibility = ViewStates.Visible;

                            LinearLayout.LayoutParams b1 = (LinearLayout.LayoutParams)layouthor1.LayoutParameters;

                            // Weight sums of topPanel: 12 above six inches, 13 for language value
                            // 4 on smaller screens, 12.4 otherwise, against 11.4 when the row is
                            // hidden. The opening check below uses the same table, but with 1.5
                            // instead of 1.6 for linearlefttext.
                            if (inch > 6)
                            {
                                toppanel.WeightSum = 12;
                            }
                            else if (SplashActivity.lang == "4")
                            {
                                // The layout params are changed in place; the changed weights take
                                // effect when the views are next measured.
                                LinearLayout.LayoutParams b2 = (LinearLayout.LayoutParams)linearlefttext.LayoutParameters;
                                b2.Weight = 1.6f;
                                b1.Weight = 1.4f;
                                toppanel.WeightSum = 13;
                            }
                            else
                            {
                                toppanel.WeightSum = 12.4f;
                                b1.Weight = 1.3f;
                            }
                        }
                        else
                        {
                            // Other offer types hide the row and shrink the sum to 11.4, so the
                            // remaining children fill the freed space.
                            linearlefttext.Visibility = ViewStates.Gone;
                            toppanel.WeightSum = 11.4f;
                        }

                        // A redeemed offer cannot be redeemed again from this screen: the button
                        // is disabled and its background dimmed to 155 of 255, while the code is
                        // drawn fully opaque.
                        buttonredeem.Enabled = false;
                        buttonredeem.Background.SetAlpha(155);
                        BarCodeImageView.SetAlpha(255);
                        buttonredeem.Text = GetString(Resource.String.redeemonce);

                        // Language value 4 on screens under six inches gets 12 sp labels on both
                        // buttons, everything else 14 sp; the opening check applies the same rule.
                        if (SplashActivity.lang == "4" && inch < 6)
                        {
                            buttonredeem.TextSize = 12.0f;
                            buttonsave.TextSize = 12.0f;
                        }
                        else
                        {
                            buttonredeem.TextSize = 14.0f;
                            buttonsave.TextSize = 14.0f;
                        }

                        // Save a picture of the redeemed offer page
                        try
                        {
                        Java.IO.File folder = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures), "VelreNex");
                        // Mkdirs also creates any missing parent folders; its result is not
                        // checked, so a failure only shows up when the file is opened below.
                        if (!folder.Exists())
                        {
                            folder.Mkdirs();
                        }

                        // Same folder as above, reached by a relative name under the public
                        // storage root. The file name is the offer name with no extension, so
                        // redeeming another offer with the same name overwrites the earlier
                        // picture.
                        string path = Android.OS.Environment.GetExternalStoragePublicDirectory("Pictures/VelreNex").AbsolutePath + Java.IO.File.Separator + textname.Text;
                        // The content view holds this activity's layout without the action bar and
                        // status bar, so only that area ends up in the picture.
                        View rootview = this.Window.DecorView.FindViewById(Android.Resource.Id.Content);

                        // The bitmap matches the view's current size at four bytes a pixel, for
                        // example 1080 by 1794 pixels takes about 7.7 MB; a view with zero width
                        // or height makes CreateBitmap throw, which lands in the catch.
                        using (Bitmap screenshot = Bitmap.CreateBitmap(rootview.Width, rootview.Height, Bitmap.Config.Argb8888))
                        {
                            Canvas canvas = new Canvas(screenshot);
                            rootview.Draw(canvas);

                            using (FileStream stream = new FileStream(path, FileMode.Create))
                            {
                                // PNG is lossless, so the quality value 50 has no effect; the
                                // using blocks free the stream and the bitmap even if Compress
                                // throws.
                                screenshot.Compress(Bitmap.CompressFormat.Png, 50, stream);
                                stream.Flush();
                                stream.Close();
                            }
                        }
                        }
                        catch
                        {
                            // The redemption is recorded: without its picture the screen stays
                            // redeemed and open.
                        }
                        });
                    }
                    catch
                    {
                        // A failed service call ends here with the offline dialog.
                        RunOnUiThread(() =>
                        {
                            Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                            alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                            alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                            {
                                this.Finish();

                                Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                this.StartActivity(intent);
                            });

                            alert.Show();

                            Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                            buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);
                        });
                    }
                    })).Start();
                }
                else
                {
                    // Without a connection nothing is sent and the screen stays as it was.
                    RunOnUiThread(() =>
                    {
                        new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();
                    });
                }

            };

            //if database rows then redeem=false

            string redeemor = "";
            // Filled by checkredeem: redeemor tells whether redeeming is still allowed, resntimes
            // picks the redeemed-state variant, and numberrow is the count used against numclaim.
            string resntimes="";
            string numberrow = "";
            // Enabled by default; the check below disables it only when the service answers NO.
            buttonredeem.Enabled = true;
            // The redeem state is fetched once on opening, on a worker thread; the answer, or the
            // failure, is shown on the UI thread.
            if (CrossConnectivity.Current.IsConnected)
            {
                new Thread(new ThreadStart(delegate
                {
                Exception failed = null;
                try
                {
                    SplashActivity.myServpref.checkredeem(SplashActivity.email, offerid, out redeemor, out resntimes, out numberrow);
                }
                catch (Exception ex)
                {
                    failed = ex;
                }
                RunOnUiThread(() =>
                {
                try
                {
                    if (failed != null)
                    {
                        throw failed;
                    }

                    // NO means the offer has been redeemed: the button is disabled and dimmed
                    // while the code stays fully visible, unless resntimes turns it down below.
                    if (redeemor == "NO")
                    {
                        BarCodeImageView.SetAlpha(255);
                        buttonredeem.Enabled = false;
                        buttonredeem.Background.SetAlpha(155);

                        // Variant 0 mirrors the state the redeem handler leaves behind, but takes
                        // the count from the service.
                        if (resntimes == "0")
                        {
                            buttonredeem.Text = GetString(Resource.String.redeemonce);

                            if (SplashActivity.lang == "4" && inch < 6)
                            {
                                buttonredeem.TextSize = 12.0f;
                                buttonsave.TextSize = 12.0f;
                            }
                            else
                            {
                                buttonredeem.TextSize = 14.0f;
                                buttonsave.TextSize = 14.0f;
                            }
                            // Same weight table as in the redeem handler, with the linearlefttext
                            // weight 1.5 where that handler uses 1.6.
                            if (type == "reward_program")
                            {
                                linearlefttext.Visibility = ViewStates.Visible;

                                LinearLayout.LayoutParams b1 = (LinearLayout.LayoutParams)layouthor1.LayoutParameters;

                                if (inch > 6)
                                {
                                    toppanel.WeightSum = 12;
                                }
                                else
                                {
                                    if (SplashActivity.lang == "4")
                                    {

                                        LinearLayout.LayoutParams b2 = (LinearLayout.LayoutParams)linearlefttext.LayoutParameters;
                                        b2.Weight = 1.5f;
                                        toppanel.WeightSum = 13;
                                        b1.Weight = 1.4f;
                                    }
                                    else
                                    {
                                        toppanel.WeightSum = 12.4f;
                                        b1.Weight = 1.3f;
                                    }
                                }

                                // Selecting the view lets it scroll its text when the layout sets
                                // marquee ellipsizing.
                                textleft.Selected = true;
                                // Remaining redemptions before the reward. Example: numclaim 5 and
                                // numberrow 2 give 3; equal values give 0. A non-numeric value
                                // throws here and ends in the outer catch with the offline dialog.
                                int remaining = Convert.ToInt16(numclaim) - Convert.ToInt16(numberrow);
                                textleft.Text = GetString(Resource.String.after) + " " + remaining + " " + GetString(Resource.String.redeemof) + " " + getdesc + " " + GetString(Resource.String.numredeemed);

                                // At zero the count message is replaced by the reached message in
                                // red at 16 sp.
                                if (remaining == 0)
                                {
                                    textleft.Text = GetString(Resource.String.reached) +" "+ getdesc + " " + GetString(Resource.String.numredeemed);
                                    textleft.SetTextColor(Android.Graphics.Color.Red);
                                    textleft.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
                                }
                            }
                        }

                        // Variant 1 fades the code to 40 of 255, hides the reward row and asks the
                        // user a question before anything else is done.
                        if (resntimes == "1")
                        {


                            buttonredeem.Text = GetString(Resource.String.redeemnot);
                            // Plain numbers set sizes in sp, so both buttons use 19 sp here.
                            buttonredeem.TextSize = 19;
                            buttonsave.TextSize = 19;


                            BarCodeImageView.SetAlpha(40);
                            buttonredeem.Background.SetAlpha(155);
                            linearlefttext.Visibility = ViewStates.Gone;
                            toppanel.WeightSum = 11.4f;

                            // Built and shown on the UI thread, where the answer above is
                            // handled.
                            var builder = new AlertDialog.Builder(this);
                            var ad = builder.Create();
                            ad.SetMessage(GetString(Resource.String.redeemdontyes));

                            string notext = GetString(Resource.String.no);
                            string yestext = GetString(Resource.String.yes);
                            // SetButton fills the positive slot and SetButton2 the negative slot,
                            // so the no text sits where a confirm button normally goes. Pressing
                            // it calls redeemagain on a worker thread when connected, then closes
                            // this screen, unless the call failed and the offline dialog appears.
                            ad.SetButton(notext, (s, e) =>
                            {
                                new Thread(new ThreadStart(delegate
                                {
                                if (CrossConnectivity.Current.IsConnected)
                                {
                                    try
                                    {
                                        SplashActivity.myServpref.redeemagain(SplashActivity.email, offerid);
                                    }
                                    catch
                                    {
                                        RunOnUiThread(() =>
                                        {
                                            Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                            alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                            alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                            {
                                                this.Finish();
                                                Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                                this.StartActivity(intent);
                                            });

                                            alert.Show();

                                            Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                            buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                                        });
                                        return;
                                    }
                                }
                                // Forces a full collection before the screen closes; Finish comes
                                // after Dismiss so the dialog is removed first.
                                RunOnUiThread(() =>
                                {
                                System.GC.Collect();
                                ad.Dismiss();
                                this.Finish();
                                });
                                })).Start();
                            });
                            // The yes handler is empty: the dialog just closes and the screen
                            // stays in its faded state.
                            ad.SetButton2(yestext, (s, e) => { });

                            ad.Show();

                        }
                    }
                    else
                    {
                        // Any answer other than NO counts as not redeemed: the code is faded to
                        // 40, and the button is fully opaque and enabled with a larger label.
                        BarCodeImageView.SetAlpha(40);
                        buttonredeem.Enabled = true;
                        buttonredeem.Background.SetAlpha(255);
                        buttonredeem.Text = GetString(Resource.String.redeemtwoes);
                        buttonredeem.TextSize = 18;
                    }





                }
                catch (Exception)
                {
                    // Any failure of the check or of the redeemed-state layout, including number
                    // parsing, shows the offline dialog whose OK leaves for ListBarcodeOffline.
                    RunOnUiThread(() =>
                    {
                        
                        Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                        alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                        alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                        {
                            
                            this.Finish();

                            Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                            this.StartActivity(intent);

                        });

                        alert.Show();

                        Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                        buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                    });

                }
                });
                })).Start();
            }
            else
            {
                // Without a connection the redeem state is left unknown and the button stays
                // enabled; the QR code below is still drawn.
                RunOnUiThread(() =>
                {
                    new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();
                });
            }


            // Barcode Generate

            var options = new ZXing.QrCode.QrCodeEncodingOptions
            {
                Height = 200,
                Width = 200,
                PureBarcode = true,
                CharacterSet = "UTF-8"
            };


            // Each part carries a short prefix so a reader of the scanned text can tell the parts
            // apart. The coupon and the client both use c:, so they are told apart by position,
            // first and fourth.
            string coupon = "", offeridtext = "", name = "", clientname = "", expirationdate = "", mainimage = "", num_display = "", business = "", namelastname = "", emailtext="";

            // The options set a 200 by 200 pixel QR code with no text under it, and UTF-8 so names
            // and descriptions outside ASCII survive encoding.
            BarcodeWriter writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.QR_CODE;
            writer.Options = options;

            StringBuilder sb = new StringBuilder();




            // Same list and index choice as the display block above; the coupon code is taken as
            // stored, while the other fields go through Html.FromHtml.
            if (this.myoffers == "myoffer")
            {
                coupon = "c:" + OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].couponcode;
                offeridtext = "o:" + Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].offerid).ToString();
                name = "n:" + Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].name).ToString();
                clientname = "c:" + Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].client).ToString();
                expirationdate = "e:" + Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].expirationdate).ToString();
                mainimage = "m:" + Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].mainimage).ToString();
                // Only the first display of the entry is used; an entry with an empty displays
                // list throws here, outside any try.
                num_display = "nu:" + Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].displays[0].num_display).ToString();
                business = "b:" + Html.FromHtml(OfferListActivity.myoffer[Convert.ToInt16(CatagoryListFilter.text)].displays[0].business).ToString();
                // The user's name and email come from SplashActivity, not from the entry, so they
                // are the same in every branch.
                namelastname = "na:" + Html.FromHtml(SplashActivity.namelastname).ToString();
                emailtext = "em:" + Html.FromHtml(SplashActivity.email).ToString();
            }
            else if (this.filterpart == "offersfiltered")
            {
                coupon = "c:" + OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].couponcode;
                offeridtext = "o:" + Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].offerid).ToString();
                name = "n:" + Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].name).ToString();
                clientname = "c:" + Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].client).ToString();
                expirationdate = "e:" + Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].expirationdate).ToString();
                mainimage = "m:" + Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].mainimage).ToString();
                num_display = "nu:" + Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].displays[0].num_display).ToString();
                business = "b:" + Html.FromHtml(OfferListActivity.offersfiltered[Convert.ToInt16(CatagoryListFilter.text)].displays[0].business).ToString();
                namelastname = "na:" + Html.FromHtml(SplashActivity.namelastname).ToString();
                emailtext = "em:" + Html.FromHtml(SplashActivity.email).ToString();
            }
            else if (this.filterpart == "offerfordisplay")
            {
                coupon = "c:" + OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].couponcode;
                offeridtext = "o:" + Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].offerid).ToString();
                name = "n:" + Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].name).ToString();
                clientname = "c:" + Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].client).ToString();
                expirationdate = "e:" + Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].expirationdate).ToString();
                mainimage = "m:" + Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].mainimage).ToString();
                num_display = "nu:" + Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].displays[0].num_display).ToString();
                business = "b:" + Html.FromHtml(OfferListActivity.offerfordisplay[Convert.ToInt16(OfferDetailMap.text)].displays[0].business).ToString();
                namelastname = "na:" + Html.FromHtml(SplashActivity.namelastname).ToString();
                emailtext = "em:" + Html.FromHtml(SplashActivity.email).ToString();
            }
            else
            {
                coupon = "c:" + OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].couponcode;
                offeridtext = "o:" + Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].offerid).ToString();
                name = "n:" + Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].name).ToString();
                clientname = "c:" + Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].client).ToString();
                expirationdate = "e:" + Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].expirationdate).ToString();
                mainimage = "m:" + Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].mainimage).ToString();
                num_display = "nu:" + Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].displays[0].num_display).ToString();
                business = "b:" + Html.FromHtml(OfferListActivity.offersnearby[Convert.ToInt16(OfferDetail.text)].displays[0].business).ToString();
                namelastname = "na:" + Html.FromHtml(SplashActivity.namelastname).ToString();
                emailtext = "em:" + Html.FromHtml(SplashActivity.email).ToString();
            }
            

            // AppendLine ends each part with a newline, giving one field per line in this fixed
            // order; a reader that splits by line depends on it.
            sb.AppendLine(coupon);
            sb.AppendLine(offeridtext);
            sb.AppendLine(name);
            sb.AppendLine(clientname);
            sb.AppendLine(expirationdate);
            sb.AppendLine(mainimage);
            sb.AppendLine(num_display);
            sb.AppendLine(business);
            sb.AppendLine(namelastname);
            sb.AppendLine(emailtext);
            // The last two lines are the stored latitude and longitude, appended without prefixes.
            sb.AppendLine(SplashActivity.latitmain);
            sb.AppendLine(SplashActivity.longitmain);


            
           

            // The ZXing.Net Android writer returns a Bitmap of the configured size; text too long
            // for a QR code makes Write throw, outside any try.
            Bitmap bit = writer.Write(sb.ToString());


            //BIND THE BARCODE BITMAP TO THE AMIN UI IMAGEVIEW
            BarCodeImageView.SetImageBitmap(bit);

            //hide logo
            this.ActionBar.SetIcon(Android.Resource.Color.Transparent);


        }
        /// <summary>
        /// Sends the shown entry to barcodeuser with the last argument "1", choosing the same list
        /// as OnCreate but finding the entry by txt. The call runs on a worker thread, so this
        /// method returns before the service answers.
        /// </summary>
        private void  saveorredeem()
        {
            // Reset to 0 on every call, before any branch or connection check.
            CategoryList.resumeindexcategory = 0;
            if (this.myoffers == "myoffer")
            {

                // These locals hide the fields of the same names inside this method; name is read
                // but not sent.
                string displayname = "", coupon = "", offerid = "", name = "", format, expirdate="";

                displayname = OfferListActivity.myoffer[Convert.ToInt16(txt)].displays[0].num_display;
                coupon = OfferListActivity.myoffer[Convert.ToInt16(txt)].couponcode;
                offerid = OfferListActivity.myoffer[Convert.ToInt16(txt)].offerid;
                name = OfferListActivity.myoffer[Convert.ToInt16(txt)].name;
                expirdate = OfferListActivity.myoffer[Convert.ToInt16(txt)].expirationdate;

                // MM/dd/yyyy gives ten characters with a Gregorian calendar, so Substring(0, 10)
                // keeps the whole date; the expiration date must have at least ten characters, or
                // Substring throws on the worker thread and the catch shows the offline dialog.
                format = "MM/dd/yyyy";
                if (CrossConnectivity.Current.IsConnected)
                {

                    // The worker thread captures the locals; the dialog it may show has to be
                    // posted back with RunOnUiThread.
                    new Thread(new ThreadStart(delegate
                    {
                        try
                        {
                            // The saved-list and offersfiltered branches pass the field
                            // this.offerid, set in OnCreate from the same entry, while the other
                            // two branches pass the local read from the list.
                            SplashActivity.myServpref.barcodeuser(SplashActivity.email, displayname, coupon, this.offerid, (DateTime.Now).ToString(format).Substring(0, 10), expirdate.Substring(0, 10), SplashActivity.androidid,"1");
                        }
                        catch
                        {
                            RunOnUiThread(() =>
                            {
                                Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                {

                                    this.Finish();

                                    Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                    this.StartActivity(intent);

                                });

                                alert.Show();

                                Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                    buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                            });

                        }
                    })).Start();
                }
                else
                {
                    // Without a connection nothing is sent, but barcodeflag is still set at the
                    // end of the method.
                    RunOnUiThread(() =>
                    {
                        new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();
                    });
                }
            }
            else
            {

                // Same locals as in the saved-list branch; the list is chosen by filterpart just
                // as in OnCreate.
                string displayname = "", coupon = "", offerid = "", name = "", format, expirdate="";

                if (this.filterpart == "offersfiltered")
                {
                    displayname = OfferListActivity.offersfiltered[Convert.ToInt16(txt)].displays[0].num_display;
                    coupon = OfferListActivity.offersfiltered[Convert.ToInt16(txt)].couponcode;
                    offerid = OfferListActivity.offersfiltered[Convert.ToInt16(txt)].offerid;
                    name = OfferListActivity.offersfiltered[Convert.ToInt16(txt)].name;
                    expirdate = OfferListActivity.offersfiltered[Convert.ToInt16(txt)].expirationdate;
                    format = "MM/dd/yyyy";

                    if (CrossConnectivity.Current.IsConnected)
                    {

                        new Thread(new ThreadStart(delegate
                        {
                            try
                            {
                                SplashActivity.myServpref.barcodeuser(SplashActivity.email, displayname, coupon, this.offerid, (DateTime.Now).ToString(format).Substring(0, 10), expirdate.Substring(0, 10), SplashActivity.androidid,"1");
                            }
                            catch
                            {
                                RunOnUiThread(() =>
                                {
                                    Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                    alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                    alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                    {

                                        this.Finish();

                                        Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                        this.StartActivity(intent);

                                    });

                                    alert.Show();

                                    Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                    buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                                });

                            }
                        })).Start();
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();
                        });

                    }

                }
                else if (this.filterpart == "offerfordisplay")
                {
                    // offerfordisplay is indexed by txt, which OnCreate copied from
                    // OfferDetailMap.text.
                    displayname = OfferListActivity.offerfordisplay[Convert.ToInt16(txt)].displays[0].num_display;
                    offerid = OfferListActivity.offerfordisplay[Convert.ToInt16(txt)].offerid;
                    coupon = OfferListActivity.offerfordisplay[Convert.ToInt16(txt)].couponcode;
                    name = OfferListActivity.offerfordisplay[Convert.ToInt16(txt)].name;
                    expirdate = OfferListActivity.offerfordisplay[Convert.ToInt16(txt)].expirationdate;
                    format = "MM/dd/yyyy";

                    if (CrossConnectivity.Current.IsConnected)
                    {

                        new Thread(new ThreadStart(delegate
                        {
                            try
                            {
                                SplashActivity.myServpref.barcodeuser(SplashActivity.email, displayname, coupon, offerid, (DateTime.Now).ToString(format).Substring(0, 10), expirdate.Substring(0, 10), SplashActivity.androidid,"1");
                            }
                            catch
                            {
                                RunOnUiThread(() =>
                                {
                                    Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                    alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                    alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                    {

                                        this.Finish();

                                        Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                        this.StartActivity(intent);

                                    });

                                    alert.Show();

                                    Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                    buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                                });
                            }

                        })).Start();



                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();
                        });
                    }

                }
                else
                {
                    // The fallback list offersnearby, indexed by txt copied from OfferDetail.text.
                    displayname = OfferListActivity.offersnearby[Convert.ToInt16(txt)].displays[0].num_display;
                    offerid = OfferListActivity.offersnearby[Convert.ToInt16(txt)].offerid;
                    coupon = OfferListActivity.offersnearby[Convert.ToInt16(txt)].couponcode;
                    name = OfferListActivity.offersnearby[Convert.ToInt16(txt)].name;
                    expirdate = OfferListActivity.offersnearby[Convert.ToInt16(txt)].expirationdate;
                    format = "MM/dd/yyyy";

                    if (CrossConnectivity.Current.IsConnected)
                    {

                        new Thread(new ThreadStart(delegate
                        {
                            try
                            {
                                SplashActivity.myServpref.barcodeuser(SplashActivity.email, displayname, coupon, offerid, (DateTime.Now).ToString(format).Substring(0, 10), expirdate.Substring(0, 10), SplashActivity.androidid, "1");
                            }
                            catch
                            {
                                RunOnUiThread(() =>
                                {
                                    Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                    alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                    alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                    {

                                        this.Finish();

                                        Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                        this.StartActivity(intent);

                                    });

                                    alert.Show();

                                    Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                    buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                                });
                            }

                        })).Start();
                    }
                    else
                    {
                        RunOnUiThread(() =>
                        {
                            new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();
                        });

                    }
                }
            }

            // Set after every branch, including the ones that only show the no-connection message.
            barcodeflag = true;

        }

        /// <summary>
        /// Same service call as saveorredeem, but it reads no name, declares no local offerid in
        /// the saved-list branch and leaves barcodeflag untouched.
        /// </summary>
        private void  saveorredeemwithout()
        {
            CategoryList.resumeindexcategory = 0;
            if (this.myoffers == "myoffer"){
            // No offerid local here, so the call below sends this.offerid.
            string displayname="", coupon="", format, expirdate="";


                displayname = OfferListActivity.myoffer[Convert.ToInt16(txt)].displays[0].num_display;
                coupon = OfferListActivity.myoffer[Convert.ToInt16(txt)].couponcode;
                expirdate = OfferListActivity.myoffer[Convert.ToInt16(txt)].expirationdate;
                format = "MM/dd/yyyy";
                if (CrossConnectivity.Current.IsConnected)
                {

                    new Thread(new ThreadStart(delegate
                    {
                        try
                        {
                            // The argument list and the date rules match saveorredeem: ten
                            // characters of today's date, the first ten of the expiration date,
                            // the android id and "1".
                            SplashActivity.myServpref.barcodeuser(SplashActivity.email, displayname, coupon, this.offerid, (DateTime.Now).ToString(format).Substring(0, 10), expirdate.Substring(0, 10), SplashActivity.androidid,"1");
                        }
                        catch
                        {
                            RunOnUiThread(() =>
                            {
                                Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                {

                                    this.Finish();

                                    Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                    this.StartActivity(intent);

                                });

                                alert.Show();

                                Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                    buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                            });

                        }
                    })).Start();
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();

                    });
                }
            }

            else{

            // The offerid local is only filled in the offerfordisplay and offersnearby branches;
            // the offersfiltered branch sends this.offerid instead.
            string displayname="", coupon="", offerid="", format, expirdate="";

            if (this.filterpart == "offersfiltered")
            {
                    displayname = OfferListActivity.offersfiltered[Convert.ToInt16(txt)].displays[0].num_display;
                    coupon = OfferListActivity.offersfiltered[Convert.ToInt16(txt)].couponcode;
                    expirdate = OfferListActivity.offersfiltered[Convert.ToInt16(txt)].expirationdate;
                    format = "MM/dd/yyyy";

                if (CrossConnectivity.Current.IsConnected)
                {

                    new Thread(new ThreadStart(delegate
                    {
                        try
                        {
                            SplashActivity.myServpref.barcodeuser(SplashActivity.email, displayname, coupon, this.offerid, (DateTime.Now).ToString(format).Substring(0, 10), expirdate.Substring(0, 10), SplashActivity.androidid,"1");
                        }
                        catch
                        {
                            RunOnUiThread(() =>
                            {
                                Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                {
                                    this.Finish();

                                    Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                    this.StartActivity(intent);

                                });

                                alert.Show();

                                Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                    buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);


                            });

                        }


                    })
                ).Start();
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();

                    });
                }
            }
            else if (this.filterpart == "offerfordisplay")
            {
                    // Indexed by txt as in saveorredeem; the worker thread below captures these
                    // locals.
                    displayname = OfferListActivity.offerfordisplay[Convert.ToInt16(txt)].displays[0].num_display;
                    offerid = OfferListActivity.offerfordisplay[Convert.ToInt16(txt)].offerid;
                    coupon = OfferListActivity.offerfordisplay[Convert.ToInt16(txt)].couponcode;
                    expirdate = OfferListActivity.offerfordisplay[Convert.ToInt16(txt)].expirationdate;
                    format = "MM/dd/yyyy";
                    if (CrossConnectivity.Current.IsConnected)
                {

                        new Thread(new ThreadStart(delegate
                    {
                        try
                        {
                            SplashActivity.myServpref.barcodeuser(SplashActivity.email, displayname, coupon, offerid, (DateTime.Now).ToString(format).Substring(0, 10), expirdate.Substring(0, 10), SplashActivity.androidid,"1");
                        }
                        catch
                        {
                            RunOnUiThread(() =>
                            {
                                Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                {
                                    this.Finish();

                                    Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                    this.StartActivity(intent);

                                });

                                alert.Show();

                                Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                    buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                            });
                        }

                    })
                ).Start();





            }
            else
                {
                    RunOnUiThread(() =>
                    {
                        new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();

                    });

                }

            }
            else
            {
                    displayname = OfferListActivity.offersnearby[Convert.ToInt16(txt)].displays[0].num_display;
                    offerid = OfferListActivity.offersnearby[Convert.ToInt16(txt)].offerid;
                    coupon = OfferListActivity.offersnearby[Convert.ToInt16(txt)].couponcode;
                    expirdate = OfferListActivity.offersnearby[Convert.ToInt16(txt)].expirationdate;
                    format = "MM/dd/yyyy";
                    if (CrossConnectivity.Current.IsConnected)
                {

                        new Thread(new ThreadStart(delegate
                    {
                        try
                        {
                            SplashActivity.myServpref.barcodeuser(SplashActivity.email, displayname, coupon, offerid, (DateTime.Now).ToString(format).Substring(0, 10), expirdate.Substring(0, 10), SplashActivity.androidid, "1");
                        }
                        catch
                        {
                            RunOnUiThread(() =>
                            {
                                Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                                alert.SetMessage(GetString(Resource.String.noconnectionoffline));
                                alert.SetButton(GetString(Resource.String.ok), (s1, e1) =>
                                {
                                    this.Finish();

                                    Intent intent = new Intent(this, typeof(ListBarcodeOffline));
                                    this.StartActivity(intent);

                                });

                                alert.Show();

                                Button buttonmylable = alert.GetButton((int)DialogButtonType.Positive);
                                    buttonmylable.SetBackgroundResource(Resource.Drawable.mydialogclick);

                            });
                        }

                    })
                ).Start();
            }
            else
                {
                    RunOnUiThread(() =>
                    {
                        new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.noconnection)).Show();

                    });
                }
            }
            }

        }
    }
}
