/*
 * Drives the app through AppRun to check the offer detail screens reached from the around-me list,
 * the map, the category tab and the saved tab. It checks their texts, countdown, picture pager and
 * preview, outlet marker, share and coupon button. Days computes the countdown's expected day
 * part, and AssertShows reports any missing text along with the whole screen.
 * OpenTheFirstCategorysOffer signs up, picks a category and opens its first offer; both the
 * nearest-outlet test and the culture test reuse it. A few steps reach into the app directly: the
 * web service client registers an account, and reflection fires the detail's timer handler with a
 * chosen signal time.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Timers;
using Xunit;

namespace VelreNex.Tests
{
    // J14-J18: offer details from around me, the map and my categories / saved offers; picture
    // previews; share; the coupon button.
    public class OfferDetailTests
    {
        // The countdown's day part to an end date (MM/dd/yyyy, midnight), as the screen shows it.
        static string Days(int year, int month, int day) => ", " + (new DateTime(year, month, day) - DateTime.Now).Days + "روز";

        /// <summary>
        /// Checks each text in turn and fails at the first one missing, printing the screen for
        /// context.
        /// </summary>
        static void AssertShows(string screen, params string[] texts)
        {
            foreach (string text in texts)
                Assert.True(screen.Contains(text), "missing " + text + " in\n" + screen);
        }

        [Fact]
        public void AroundMeOpensTheOfferDetailWithPicturesAndPreview()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                app.Run("item mylist 0");
                // Waiting for the day part both waits for the detail to load and checks its
                // countdown. TimeSpan.Days truncates, so 10.9 days left gives 10.
                string screen = app.WaitFor(Days(2027, 6, 30));
                // The marker line carries the outlet's coordinates and the icon of the offer's
                // category.
                AssertShows(screen, "activity: OfferDetail", "storename TextView \"Two pizzas for one\"",
                    "\"Order one family pizza and get a second one free.\"", "fineprint TextView \"Dine-in only. One coupon per table.\"",
                    "\"Tajrish Square 12\"", "\"021-22710001\"", "\"http://shop1.example/\"",
                    "pager ViewPager page 0 of 3", "marker: at 35.8046,51.4335 icon=Pizza");
                app.WaitFor("img ImageView image=Bitmap 600x400");
                // Page 2 is the last of the three pages, one page per picture.
                app.Run("page pager 2");
                // The newline and indent tie the loaded bitmap to the img view under page 2, not
                // to an earlier page.
                app.WaitFor("page 2 of 3\n        img ImageView image=Bitmap 600x400");
                // Tapping the picture opens its full preview. Tapping the preview's picture closes
                // it and returns to the detail.
                app.Run("tap img");
                Assert.Contains("activity: ImagePreviewActivity", app.WaitFor("img ImageView image=Bitmap 600x400"));
                app.Run("tap img");
                Assert.Contains("activity: OfferDetail", app.Run("screen"));
            }
        }

        [Fact]
        public void MapOpensTheOfferDetailOfTheChosenOutlet()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                // The tab labelled نقشه shows the outlet markers. Tapping a marker's title and
                // then row 0 opens that outlet's offer in OfferDetailMap.
                app.Run("tap نقشه");
                app.WaitFor("marker: Pizza Roma Vanak");
                app.Run("tap Pizza Roma Vanak");
                app.Run("item mylist 0");
                string screen = app.WaitFor(Days(2027, 6, 30));
                // The map's detail uses its own in-suffixed views and shows the tapped outlet's
                // address and phone.
                AssertShows(screen, "activity: OfferDetailMap", "offerdetailin TextView \"Two pizzas for one\"",
                    "descriptionin TextView \"Order one family pizza", "fineprintin TextView \"Dine-in only.",
                    "addressin TextView \"Vanak Square 4\"", "phonein TextView \"021-88770002\"",
                    "imagepagerin ViewPager page 0 of 3", "marker: at 35.7575,51.41 icon=Pizza");
                app.WaitFor("imageOfferDetails ImageView image=Bitmap 600x400");
                app.Run("tap imageOfferDetails");
                Assert.Contains("activity: ImagePreviewActivityOnMap", app.WaitFor("image=Bitmap 600x400"));
                app.Run("tap imageOfferDetails");
                Assert.Contains("activity: OfferDetailMap", app.Run("screen"));
            }
        }

        // From the offer list as a guest: signs up, chooses the first category and opens that
        // category's first offer on the my-categories tab.
        static string OpenTheFirstCategorysOffer(AppRun app)
        {
            // Signs up with only a username and password, then chooses the first category and its
            // first entry, confirms, and backs out to the offer list.
            foreach (string command in new[] { "up", "tap ورود", "page viewpager 1", "type username ann@example.com",
                "type password secret", "type retypepassword secret", "tap btn_Signin",
                "up", "tap دسته بندی ها", "item listPreference 0", "item listView1 0", "tap OK", "back" })
                app.Run(command);
            // Waits for the offer list's tab host before switching tabs.
            app.WaitFor("tabhost");
            app.Run("tap علاقه مندی ها");
            // The my-categories grid lists the offers of the chosen category.
            app.WaitFor("offername TextView \"Two pizzas for one\"");
            app.Run("item gridViewcategory 0");
            // Returns the detail screen once its countdown is shown.
            return app.WaitFor(Days(2027, 6, 30));
        }

        // The offer's nearest outlet to 35.70,51.40 is its second display (Vanak).
        [Fact]
        public void CategoriesAndSavedOffersOpenTheNearestOutletWithPreviewShareAndCoupon()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                string screen = OpenTheFirstCategorysOffer(app);
                AssertShows(screen, "activity: CatagoryListFilter", "textoffername TextView \"Two pizzas for one\"",
                    "textaddress TextView \"Vanak Square 4, Tehran\"", "textphone TextView \"021-88770002\"",
                    "textinstruction TextView \"Dine-in only.", "pager ViewPager page 0 of 3", "marker: at 35.7575,51.41 icon=Pizza");
                app.WaitFor("imgView ImageView image=Bitmap 600x400");
                app.Run("tap imgView");
                Assert.Contains("activity: ImagePreviewActivityCategory", app.WaitFor("image=Bitmap 600x400"));
                app.Run("tap imgView");
                // Share opens the system chooser, which the device reports with an opened line.
                app.Run("tap Share");
                app.WaitFor("opened: android.intent.action.CHOOSER");
                // For a signed-in user, btnavigetoclient opens the coupon directly.
                app.Run("tap btnavigetoclient");
                Assert.Contains("activity: BarcodeActivity", app.WaitFor("textname TextView \"Two pizzas for one\""));

                app.Run("tap buttonsave");  // saved on another thread: wait until the server has it
                // The ids are pipe-separated. Padding with pipes keeps 101 from matching part of a
                // longer id.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => { SplashActivity.myServpref.getmyoffer(SplashActivity.email, System.DateTime.Now.ToString("MM/dd/yyyy"), out string ids); return ("|" + ids + "|").Contains("|101|"); }, 5000));
                app.Run("back");
                app.Run("back");
                // The tab labelled دریافت ها shows the saved offers, each under a customerName
                // view.
                app.Run("tap دریافت ها");
                app.WaitFor("customerName TextView \"Two pizzas for one\"");
                app.Run("item gridview 0");
                screen = app.WaitFor(Days(2027, 6, 30));
                AssertShows(screen, "activity: CatagoryListFilter", "textoffername TextView \"Two pizzas for one\"",
                    "textaddress TextView \"Vanak Square 4\"", "pager ViewPager page 0 of 3", "marker: at 35.7575,51.41 icon=Pizza");
                // On the saved path the preview button is buttonpreviewImage and its preview is
                // ImagePreviewMyofferActivity, which differ from the category path.
                app.WaitFor("buttonpreviewImage ImageView image=Bitmap 600x400");
                app.Run("tap buttonpreviewImage");
                Assert.Contains("activity: ImagePreviewMyofferActivity", app.WaitFor("image=Bitmap 600x400"));
                app.Run("tap buttonpreviewImage");
                Assert.Contains("activity: CatagoryListFilter", app.Run("screen"));

                // A guest's coupon from the saved offer's detail: after the login, that saved offer.
                foreach (string command in new[] { "back", "up", "tap خروج", "tap دریافت ها", "item gridview 0", "tap btnavigetoclient",
                    "type username ann@example.com", "type password secret", "tap btn_login" })
                    app.Run(command);
                // After the login the app returns to that saved offer's coupon, whose save button
                // offers Remove.
                screen = app.WaitFor("activity: BarcodeActivity");
                AssertShows(screen, "textname TextView \"Two pizzas for one\"", "buttonsave Button \"Remove\"");
            }
        }

        [Fact]
        public void ShareWritesAScreenshotAndOpensTheChooser()
        {
            using (var app = new AppRun())
            {
                // Share writes its screenshot to this path before opening the chooser.
                string picture = Path.Combine(app.Data, "sdcard", "Pictures", "screenshot.png");
                app.WaitFor("Two pizzas for one");
                app.Run("item mylist 0");
                app.WaitFor("storename");
                app.Run("tap Share");
                string opened = app.Run("wait opened:");
                // The chooser wraps a SEND intent whose text is the share message.
                AssertShows(opened, "android.intent.action.CHOOSER", "android.intent.action.SEND", "من این پیشنهاد را دیدم");
                // Checks the four-byte PNG signature. The file is then deleted, so the map path
                // below must write a new one.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(picture).Take(4));
                File.Delete(picture);

                app.Run("back");
                app.Run("tap نقشه");
                app.WaitFor("marker: Pizza Roma Vanak");
                app.Run("tap Pizza Roma Vanak");
                app.Run("item mylist 0");
                app.WaitFor("offerdetailin");
                app.Run("tap Share");
                Assert.Contains("android.intent.action.CHOOSER", app.Run("wait opened:"));
                // The map detail's share wrote a new screenshot.
                Assert.True(File.Exists(picture));

                // Without storage for the picture nothing is shared, and the wait dialog closes.
                Directory.Delete(Path.GetDirectoryName(picture), true);
                app.Run("tap Share");
                Assert.True(System.Threading.SpinWait.SpinUntil(() => !app.Run("screen").Contains("dialog:"), 5000));
            }
        }

        [Fact]
        public void CouponButtonLeadsAGuestThroughLoginAndASignedInUserStraightToTheCoupon()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                // Registers the account straight through the web service, with a different device
                // value, so the app can later log in with it without signing up.
                new MyWebService.fendevio().userregister("Ann", "Lee", "ann@example.com", "", "35.7", "51.4", "ann@example.com",
                    "secret", "1", "another-device", "", out _, out _, out _);
                app.Run("item mylist 0");
                app.Run("tap barcodebutton");
                // For a guest, the coupon button opens the login screen.
                Assert.Contains("activity: MainActivityLogin", app.Run("screen"));
                app.Run("back");
                app.Run("back");

                app.Run("tap نقشه");
                app.WaitFor("marker: Big Burger Valiasr");
                app.Run("tap Big Burger Valiasr");
                app.Run("item mylist 0");
                // buttonin is the map detail's coupon button, which sends a guest to the login
                // form.
                app.Run("tap buttonin");
                app.Run("type username ann@example.com");
                app.Run("type password secret");
                app.Run("tap btn_login");
                // After the login, the coupon opened belongs to the offer the login started from.
                Assert.Contains("activity: BarcodeActivity", app.WaitFor("textname TextView \"Burger lunch deal\""));
                app.Run("back");
                // Now signed in, the same button opens the coupon with no login step.
                app.Run("tap buttonin");
                Assert.Contains("activity: BarcodeActivity", app.WaitFor("textname TextView \"Burger lunch deal\""));
                // Signed in, the offer from around me gets its own coupon, not the one the login began with.
                foreach (string command in new[] { "back", "back", "back", "tap اطراف من", "item mylist 0", "tap barcodebutton" })
                    app.Run(command);
                Assert.Contains("activity: BarcodeActivity", app.WaitFor("textname TextView \"Two pizzas for one\""));
            }
        }

        // A device whose culture counts years otherwise (th-TH: Buddhist calendar) still counts down to the end date.
        [Fact]
        public void CountdownsRunWhereTheDeviceCultureCountsYearsOtherwise()
        {
            var culture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture;
            // DefaultThreadCurrentUICulture applies to threads that set no culture of their own.
            // The old value is restored in finally so later tests in the process are not affected.
            System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = new System.Globalization.CultureInfo("th-TH");
            try
            {
                using (var app = new AppRun())
                {
                    app.WaitFor("Two pizzas for one");
                    app.Run("item mylist 0");
                    // Days works on plain DateTime values, so the expected day count is the same
                    // under any culture.
                    Assert.Contains("activity: OfferDetail", app.WaitFor(Days(2027, 6, 30)));
                    app.Run("back");
                    app.Run("tap نقشه");
                    app.WaitFor("marker: Pizza Roma Vanak");
                    app.Run("tap Pizza Roma Vanak");
                    app.Run("item mylist 0");
                    Assert.Contains("activity: OfferDetailMap", app.WaitFor(Days(2027, 6, 30)));
                    app.Run("back");
                    app.Run("back");
                    Assert.Contains("activity: CatagoryListFilter", OpenTheFirstCategorysOffer(app));
                }
            }
            finally { System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture; }
        }

        // One pager page per picture: an offer without extra pictures has one page, in the detail
        // and in its preview. The countdown pads minutes and seconds to two digits.
        [Fact]
        public void PagerPagesFollowThePicturesAndTheCountdownPadsItsFields()
        {
            using (var app = new AppRun())
            {
                // Row 3 is an offer with one picture.
                app.WaitFor("Running shoes sale");
                app.Run("item mylist 3");
                Assert.Contains("pager ViewPager page 0 of 1", app.WaitFor("storename TextView \"Running shoes sale\""));
                // The offer's end date at midnight.
                var end = new DateTime(2027, 9, 30);
                // ElapsedEventArgs is built through its non-public constructor. Its signal time
                // lies 1 day, 2 hours, 5 minutes and 7 seconds before the end.
                var tick = (ElapsedEventArgs)Activator.CreateInstance(typeof(ElapsedEventArgs), BindingFlags.NonPublic | BindingFlags.Instance,
                    null, new object[] { end - new TimeSpan(1, 2, 5, 7) }, null);
                // Calls OfferDetail's timer handler on the top activity directly, so the countdown
                // comes from that signal time rather than from the clock.
                typeof(OfferDetail).GetMethod("OnTimedEvent", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Device.Top, new object[] { null, tick });
                // With 1 day 2:05:07 left, the hours stay unpadded while the minutes and seconds
                // read 05 and 07. The day part follows the time and ends with a space.
                app.WaitFor("enddate TextView \"2:05:07, 1روز \"");
                app.Run("tap img");
                // The preview's pager also has a single page.
                Assert.Contains("viewPager ViewPager page 0 of 1", app.WaitFor("activity: ImagePreviewActivity"));
            }
        }
    }
}
