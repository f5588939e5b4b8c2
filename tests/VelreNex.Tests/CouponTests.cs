/*
 * Drives the app on a device through AppRun to check the coupon screen. It covers taking an
 * offer's coupon, saving it, redeeming it once or repeatedly for a reward program, redeeming when
 * the network or storage fails, and the offline coupon list. Most tests begin with
 * OpenCouponAsNewUser, which signs a fresh user up from the coupon button so that the coupon
 * screen opens next. SaveAndGoBack then polls the server through SplashActivity.myServpref before
 * leaving that screen. Each test owns an AppRun in a using block, so its device and back-end stop
 * at the end, and the next launch resets the app's static fields. Expected texts are matched
 * against what the device prints for its commands.
 */
using System;
using System.IO;
using System.Threading;
using Android.Device;
using Xunit;

namespace VelreNex.Tests
{
    // J23-J27 and J8: the coupon screen, saved offers, redeeming and the offline coupons.
    public class CouponTests
    {
        // Opens row `row` of the offers around as a guest, takes the coupon and registers on the
        // login screen's second page: the app then shows the coupon screen with its redeem state.
        static string OpenCouponAsNewUser(AppRun app, int row)
        {
            // Waits for the around-me list to load. The callers rely on row 0 being the pizza
            // offer, row 1 the coffee stamp card, row 2 the burger deal and row 4 the movie club,
            // as their assertions show.
            app.WaitFor("Two pizzas for one");
            app.Run("item mylist " + row);
            // The coupon button sits on the offer detail. For a guest, tapping it leads to the
            // login screen instead of the coupon.
            app.WaitFor("barcodebutton");
            app.Run("tap barcodebutton");
            app.WaitFor("btn_login");
            // Page 1 of the login pager holds the sign-up form, with btn_Signin on it.
            app.Run("page viewpager 1");
            app.WaitFor("btn_Signin");
            // Each entry is a field id followed by its text, split by the device's type command at
            // the first space.
            foreach (var field in new[] { "firstname Sara", "lastname Ahmadi", "phone 09120000000", "username sara@example.com", "password secret1", "retypepassword secret1" })
                app.Run("type " + field);
            app.Run("tap btn_Signin");
            // Registering hands straight over to the coupon screen. Waiting for the enabled Redeem
            // button also waits for the server's redeem state, and the returned screen is what
            // callers assert on.
            return app.WaitFor("buttonredeem Button \"Redeem\"");
        }

        // Saves the shown coupon and goes back to the offer list once the server has it.
        static string SaveAndGoBack(AppRun app, string offerid)
        {
            app.Run("tap buttonsave");
            // Saving runs off the UI thread, so this polls the server's saved offers for today for
            // up to 5 s. The ids come back pipe-separated, and padding both sides with pipes stops
            // 101 from matching inside 1010.
            Assert.True(SpinWait.SpinUntil(() => { SplashActivity.myServpref.getmyoffer(SplashActivity.email, DateTime.Now.ToString("MM/dd/yyyy"), out string ids); return ("|" + ids + "|").Contains("|" + offerid + "|"); }, 5000));
            // Two backs pass through the coupon screen and the offer detail to the offer list,
            // where the saved grid shows customerName.
            app.Run("back");
            app.Run("back");
            return app.WaitFor("customerName");
        }

        [Fact]
        public void CouponScreenShowsTheOfferAndAQrCodeOfItsCouponData()
        {
            using (var app = new AppRun())
            {
                // Row 1 is the coffee stamp card.
                string screen = OpenCouponAsNewUser(app, 1);
                Assert.Contains("textname TextView \"Coffee stamp card\"", screen);
                Assert.Contains("textdesc TextView \"Buy five coffees and the next one is on us.\"", screen);
                Assert.Contains("textfine TextView \"Redeem once per visit.\"", screen);
                Assert.Contains("buttonsave Button \"Save\"", screen);
                Assert.Contains("buttonredeem Button \"Redeem\" background", screen);  // checkredeem "YES": enabled

                // The QR code is read straight from the bitmap in the top activity's barcode view,
                // then decoded with ZXing.
                var view = Device.Current.Top.FindViewById<Android.Widget.ImageView>(Resource.Id.barcode);
                var qr = new ZXing.BarcodeReader().Decode(((Android.Graphics.Bitmap)view.Image).Image);
                Assert.Equal(ZXing.BarcodeFormat.QR_CODE, qr.BarcodeFormat);
                // The coupon text holds one field per line. The trailing empty entry shows the
                // text ends with a newline, and the last two lines are the location values the app
                // keeps in SplashActivity.
                string[] lines = qr.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                Assert.Equal(new[] { "c:CF-102-2027", "o:102", "n:Coffee stamp card", "c:xibo_shop2", "e:12/31/2027", "m:coffee1.png", "nu:D1021", "b:Bean Coffee",
                    "na:Sara Ahmadi", "em:sara@example.com", SplashActivity.latitmain, SplashActivity.longitmain, "" }, lines);
            }
        }

        [Fact]
        public void SavedOfferAppearsInTheSavedTabWithItsPicture()
        {
            using (var app = new AppRun())
            {
                OpenCouponAsNewUser(app, 0);
                string screen = SaveAndGoBack(app, "101");
                Assert.Contains("tabhost TabHost tab=0", screen);
                // The saved tab shows the offer's picture line directly above its name line.
                // Dropping carriage returns lets the newline-and-indent match work with either
                // line ending.
                Assert.Contains("customerImage ImageView image=Bitmap 600x400\n                customerName TextView \"Two pizzas for one\"", screen.Replace("\r", ""));
            }
        }

        [Fact]
        public void SavedTabOpensTheOfferAndLongPressRemovesIt()
        {
            using (var app = new AppRun())
            {
                OpenCouponAsNewUser(app, 0);
                SaveAndGoBack(app, "101");
                // Opening a saved offer from the grid leads to CatagoryListFilter rather than
                // OfferDetail.
                app.Run("item gridview 0");
                string screen = app.WaitFor("activity: CatagoryListFilter");
                Assert.Contains("textoffername TextView \"Two pizzas for one\"", screen);
                app.Run("back");
                app.WaitFor("customerName");
                // A long press asks for confirmation. Yes removes the row on screen and the saved
                // offer on the server, which the empty id list below confirms.
                app.Run("hold gridview 0");
                app.Run("tap Yes");
                screen = app.Run("screen");
                Assert.DoesNotContain("customerName", screen);
                SplashActivity.myServpref.getmyoffer("sara@example.com", DateTime.Now.ToString("MM/dd/yyyy"), out string ids);
                Assert.True(string.IsNullOrEmpty(ids), ids);
            }
        }

        [Fact]
        public void RedeemDisablesTheButtonKeepsAPngAndStaysRedeemed()
        {
            using (var app = new AppRun())
            {
                // Row 2 is the burger deal, a single-redeem offer.
                OpenCouponAsNewUser(app, 2);
                app.Run("tap buttonredeem");
                string screen = app.WaitFor("buttonredeem Button \"Redeemed once\" disabled");
                Assert.DoesNotContain("textleft", screen);  // no reward row
                // Redeeming stores the coupon picture under the data folder's
                // sdcard/Pictures/VelreNex, named after the offer with no extension. The PNG check
                // therefore goes by the decoded format, not by the file name.
                using (var png = new System.Drawing.Bitmap(Path.Combine(app.Data, "sdcard", "Pictures", "VelreNex", "Burger lunch deal")))
                {
                    Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, png.RawFormat.Guid);
                    Assert.StartsWith("c:BG-103-2028", new ZXing.BarcodeReader().Decode(png).Text);  // the coupon's QR code is in it
                }

                // Reopening the coupon from the offer detail loads the redeemed state back from
                // the server, so the button stays disabled.
                app.Run("back");
                app.Run("tap barcodebutton");
                screen = app.WaitFor("buttonredeem Button \"Redeemed once\" disabled");  // checkredeem "NO", "0"
                Assert.Contains("activity: BarcodeActivity", screen);
                // The newline right after the size rules out any further attribute on that bitmap,
                // such as the alpha a redeemed reward coupon gets.
                Assert.Contains("barcode ImageView image=Bitmap 200x200\n", screen.Replace("\r", ""));
            }
        }

        // A stalled network: the coupon screen opens and takes the redeem tap at once; the
        // service calls wait on other threads.
        [Fact]
        public void CouponScreenOpensAndRedeemsWithoutWaitingForAStalledNetwork()
        {
            // The listener is created before the app but started only after the coupon was
            // reached, so sign-up still uses the real back-end.
            var stalled = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            using (var app = new AppRun())
            {
                OpenCouponAsNewUser(app, 2);
                app.Run("back");
                stalled.Start();  // takes connections and never answers
                // This points the app's shared service client at the silent port with a 20 s
                // timeout. Any call made on the UI thread would then hold the device past the 10 s
                // bound below.
                SplashActivity.myServpref.Url = "http://127.0.0.1:" + ((System.Net.IPEndPoint)stalled.LocalEndpoint).Port + "/";
                SplashActivity.myServpref.Timeout = 20000;
                var watch = System.Diagnostics.Stopwatch.StartNew();
                app.Run("tap barcodebutton");
                app.WaitFor("activity: BarcodeActivity");
                app.Run("tap buttonredeem");
                // 10 s is well under the 20 s timeout, so passing in time shows neither tap waited
                // for a service call.
                Assert.True(watch.ElapsedMilliseconds < 10000, watch.ElapsedMilliseconds + " ms");
                Assert.DoesNotContain("dialog:", app.Run("screen"));
                // Closes the silent listener so its pending connections end with the test.
                stalled.Stop();
            }
        }

        // The redemption is kept on screen when its picture cannot be written (no storage folder).
        [Fact]
        public void RedeemWhoseCouponPictureCannotBeWrittenStaysRedeemed()
        {
            using (var app = new AppRun())
            {
                OpenCouponAsNewUser(app, 2);
                // An empty file at the picture folder's path takes that name, so the app cannot
                // create the folder or write the coupon picture into it.
                File.WriteAllText(Path.Combine(app.Data, "sdcard", "Pictures", "VelreNex"), "");
                app.Run("tap buttonredeem");
                string screen = app.WaitFor("buttonredeem Button \"Redeemed once\" disabled");
                Assert.Contains("activity: BarcodeActivity", screen);
                Assert.DoesNotContain("dialog:", screen);
            }
        }

        // A reward program: "NO" with status "1" asks to keep it redeemed; "No" calls redeemagain,
        // so it can be redeemed again, until the count of redemptions reaches numclaim.
        [Fact]
        public void RewardProgramIsRedeemedAgainUntilTheRewardIsReached()
        {
            using (var app = new AppRun())
            {
                OpenCouponAsNewUser(app, 4);  // Movie club, numclaim 3
                // Saving first puts the reward program on the saved tab, where its stamps are
                // checked at the end.
                app.Run("tap buttonsave");
                app.Run("tap buttonredeem");
                // After the first redeem, the reward row shows the target count of 3.
                app.WaitFor("textleft TextView \"After 3 of a free ticket redeems.\"");
                // The loop runs for redeemed 1 and 2, adding the second and third redeems.
                // Afterwards the count equals numclaim 3.
                for (int redeemed = 1; redeemed < 3; redeemed++)
                {
                    app.Run("back");
                    app.Run("tap barcodebutton");
                    string screen = app.WaitFor("Keep this offer as redeemed?");
                    Assert.Contains("buttonredeem Button \"Redeemed\" disabled", screen);
                    // alpha=40 is the faded QR code that a redeemed reward coupon shows while the
                    // keep prompt is up.
                    Assert.Contains("barcode ImageView image=Bitmap 200x200 alpha=40", screen);
                    app.Run("tap No");
                    app.WaitFor("activity: OfferDetail");
                    app.Run("tap barcodebutton");
                    Assert.Contains("activity: BarcodeActivity", app.WaitFor("buttonredeem Button \"Redeem\" background"));
                    app.Run("tap buttonredeem");
                    app.WaitFor("buttonredeem Button \"Redeemed once\" disabled");
                }
                app.Run("back");
                app.Run("tap barcodebutton");
                // With the count at numclaim, no keep prompt appears and the reward row reports
                // the target as reached.
                string reached = app.WaitFor("textleft TextView \"You have reached");
                Assert.Contains("textleft TextView \"You have reached a free ticket redeems.\"", reached);
                Assert.Contains("buttonredeem Button \"Redeemed once\" disabled", reached);

                app.Run("back");
                app.Run("back");
                string stamps = app.WaitFor("customerName TextView \"Movie club\"");
                // Back on the saved tab, the third stamp is yellow: one stamp per redeem.
                Assert.Contains("imagereward3 ImageView image=drawable/staryellow", stamps);
                Assert.Contains("textR TextView \"Last redeem\"", stamps);
            }
        }

        // A delete whose service call fails offers the offline coupons instead of crashing.
        [Fact]
        public void SavedOfferDeleteWithTheServerGoneOffersTheOfflineCoupons()
        {
            using (var app = new AppRun())
            {
                OpenCouponAsNewUser(app, 0);
                SaveAndGoBack(app, "101");
                // Stopping the back-end makes the delete's service call fail.
                app.StopServer();
                app.Run("hold gridview 0");
                // The tap's own output and the screen are joined, so a crash printed during the
                // tap is also caught.
                string shown = app.Run("tap Yes") + app.Run("screen");
                Assert.DoesNotContain("crash:", shown);
                Assert.Contains("dialog: \"Network connection problem.\"", shown);
            }
        }

        // Pulling the saved tab offline tells of the network and stops the spinner.
        [Fact]
        public void SavedTabPulledOfflineStopsRefreshing()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                // Switches to the saved tab as a guest before going offline.
                app.Run("tap دریافت ها");
                app.Run("net off");
                // Pulls to refresh with the network off. Once the message shows, the screen must
                // no longer report refreshing.
                app.Run("refresh refresher");
                Assert.DoesNotContain("refreshing", app.WaitFor("Network connection problem."));
            }
        }

        [Fact]
        public void RemoveOnTheCouponScreenOfASavedOfferTakesItOffTheSavedTab()
        {
            using (var app = new AppRun())
            {
                OpenCouponAsNewUser(app, 0);
                SaveAndGoBack(app, "101");
                app.Run("item gridview 0");
                // On the saved offer's detail, btnavigetoclient opens its coupon, where the save
                // button reads Remove because the offer is already saved.
                app.WaitFor("btnavigetoclient");
                app.Run("tap btnavigetoclient");
                Assert.Contains("buttonsave Button \"Remove\"", app.WaitFor("activity: BarcodeActivity"));
                app.Run("tap buttonsave");
                // Removal runs on another thread and sets BarcodeActivity.barcodeflagremove when
                // it is done. Leaving before then could stop it.
                Assert.True(SpinWait.SpinUntil(() => BarcodeActivity.barcodeflagremove, 5000));
                app.Run("back");
                app.Run("back");
                string screen = app.WaitFor("activity: OfferListActivity");
                Assert.Contains("tabhost TabHost tab=0", screen);
                Assert.DoesNotContain("Two pizzas for one", app.Run("screen"));
            }
        }

        [Fact]
        public void OfflineCouponsAreListedFilteredOpenedAndDeleted()
        {
            // The data folder is prepared before launch, with three PNG pictures in the coupon
            // picture folder for the offline list to show.
            string data = Path.Combine(Path.GetTempPath(), "velrenex-test-" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(data, "sdcard", "Pictures", "VelreNex");
            Directory.CreateDirectory(folder);
            foreach (var name in new[] { "Coffee stamp card", "Movie club", "Burger lunch deal" })
                using (var picture = new System.Drawing.Bitmap(40, 60))
                    picture.Save(Path.Combine(folder, name), System.Drawing.Imaging.ImageFormat.Png);

            // Launched offline, the app offers its offline coupons through a dialog whose OK opens
            // ListBarcodeOffline.
            using (var app = new AppRun(online: false, data: data))
            {
                app.WaitFor("OK");
                app.Run("tap OK");
                string screen = app.WaitFor("activity: ListBarcodeOffline");
                Assert.Contains("\"Movie club\"", screen);

                app.Run("type editTextfilter CO");  // the filter runs on another thread, as on Android
                // Polls for up to 5 s until the filter has dropped the movie club from the screen.
                Assert.True(SpinWait.SpinUntil(() => !(screen = app.Run("screen")).Contains("\"Movie club\""), 5000));
                Assert.Contains("\"Coffee stamp card\"", screen);
                app.Run("hold myList 0");  // filtered: nothing is deleted
                Assert.Equal(3, Directory.GetFiles(folder).Length);
                app.Run("item myList 0");
                // The opened coupon shows the stored 40x60 picture.
                app.WaitFor("image ImageView image=Bitmap 40x60");
                app.Run("back");
                // Typing with no text clears the filter and brings back every row.
                app.Run("type editTextfilter");
                app.WaitFor("\"Burger lunch deal\"");

                // Two unfiltered long presses each delete the first row's picture, leaving one
                // file and one list row.
                app.Run("hold myList 0");
                app.Run("hold myList 0");
                Assert.Single(Directory.GetFiles(folder));
                Assert.Single(app.Run("screen").Split('\n'), line => line.Contains("textViewlist"));

                // With the network on, Online returns to the online offer list.
                app.Run("net on");
                app.Run("tap Online");
                app.WaitFor("Two pizzas for one");
            }
        }
    }
}
