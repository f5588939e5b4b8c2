/*
 * Drives the offer list screen through an AppRun instance: Run sends one text command and returns
 * its output, WaitFor blocks until the given text appears and returns the screen dump, and the
 * assertions read those dumps. Every Fact opens its own AppRun and first waits for the pizza
 * offer, so the first load of the list has finished before any command is sent. The helpers bundle
 * command sequences and rely on the state the previous step leaves: SignUpFromTheDrawer ends on
 * PreferencesActivity, which ChoosePizza expects. Pager page 0 is the nearby list, 1 my
 * categories, 2 the map, and 3 a list that follows the map's centre.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace VelreNex.Tests
{
    // J3-J7, J12, J13: the offer list screen (OfferListActivity), its tabs, search, map and drawer.
    public class OfferListTests
    {
        [Fact]
        public void AroundMeShowsTheNearOffersRefreshesAndOpensOne()
        {
            // The using block disposes the app run even when an assertion throws, so no run
            // outlives its test.
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                string screen = app.WaitFor("imagesource ImageView image=Bitmap");
                Assert.Contains("offerdescription TextView \"Buy five coffees and the next one is on us.\"", screen);
                // The reward badge is on the two reward programmes only.
                Assert.Equal(2, Regex.Matches(screen, "Imagereward ImageView image=drawable/rewardmessage").Count);
                // The phone case offer is not near the default location; it only appears after a
                // find moves the map to Isfahan.
                Assert.DoesNotContain("Phone case with every phone", screen);

                // Pulling reloads from the server without the last search's name.
                app.Run("query Coffee");
                Assert.DoesNotContain("Two pizzas for one", app.Run("screen"));
                // The refreshing state may show in the command's own output or in the next dump,
                // so both are joined and the check does not depend on timing.
                Assert.Contains("refresher ScrollChildSwipeRefreshLayout refreshing", app.Run("refresh refresher") + app.Run("screen"));
                screen = app.WaitFor("Two pizzas for one");
                Assert.DoesNotContain("refreshing", screen);

                // Row 2 of the list is expected to be the burger deal, whose detail screen then
                // carries its name.
                app.Run("item mylist 2");
                screen = app.WaitFor("activity: OfferDetail");
                Assert.Contains("storename TextView \"Burger lunch deal\"", screen);
            }
        }

        [Fact]
        public void SearchShowsMatchesOrNothingFoundAndClearingRestoresTheList()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                app.Run("query Coffee");
                string screen = app.Run("screen");
                Assert.Contains("Coffee stamp card", screen);
                Assert.DoesNotContain("Two pizzas for one", screen);

                // A name that matches nothing brings up the apology dialog and also empties the
                // Coffee results left by the previous search.
                app.Run("query Atlantis");
                screen = app.Run("screen");
                Assert.Contains("dialog: \"با عرض پوزش، جستجوی شما ،هیچ پیشنهادی را پیدا نکرد\"", screen);
                Assert.DoesNotContain("Coffee stamp card", screen);
                // The dialog's button closes it so the next query reaches the search field.
                app.Run("tap برگشت");

                // An empty query restores the whole list, so offers from different categories show
                // again.
                app.Run("query");
                screen = app.WaitFor("Two pizzas for one");
                Assert.Contains("Running shoes sale", screen);
                Assert.Contains("Coffee stamp card", screen);
            }
        }

        [Fact]
        public void MyCategoriesShowsTheOffersOfTheChosenCategories()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                // A guest asking for categories is sent to sign up; backing out of
                // PreferencesActivity without a choice leaves the categories tab empty.
                SignUpFromTheDrawer(app);
                app.Run("back");
                app.WaitFor("activity: OfferListActivity");
                app.Run("page pager 1");
                // With no category chosen the tab shows only the message and no grid at all.
                string screen = app.WaitFor("textViewcategory TextView \"No offers found.\"");
                Assert.DoesNotContain("gridViewcategory", screen);

                app.Run("up");
                app.Run("tap دسته بندی ها");
                // After Pizza is chosen the tab holds the pizza offer and not the coffee one.
                ChoosePizza(app);
                app.Run("page pager 1");
                screen = app.WaitFor("Two pizzas for one");
                Assert.DoesNotContain("Coffee stamp card", screen);
                Assert.DoesNotContain("No offers found.", screen);

                // Tapping the first grid cell opens CatagoryListFilter, named as it stands, for
                // that offer.
                app.Run("item gridViewcategory 0");
                screen = app.WaitFor("activity: CatagoryListFilter");
                Assert.Contains("textoffername TextView \"Two pizzas for one\"", screen);
            }
        }

        // A guest asking for the categories registers on the login screen's second page: PreferencesActivity follows.
        static void SignUpFromTheDrawer(AppRun app)
        {
            app.Run("up");
            app.Run("tap دسته بندی ها");
            // The sign-up form sits on the login pager's second page.
            app.Run("page viewpager 1");
            app.WaitFor("btn_Signin");
            // Each entry is typed as "type <field> <value>"; both password fields get the same
            // value so the sign-up can go through.
            foreach (var field in new[] { "firstname Sara", "lastname Amini", "phone 09120000000", "username sara@example.com", "password secret1", "retypepassword secret1" })
                app.Run("type " + field);
            app.Run("tap btn_Signin");
            app.WaitFor("activity: PreferencesActivity");
        }

        // On PreferencesActivity: Food and drink -> Pizza -> OK, then back to the offer list.
        static void ChoosePizza(AppRun app)
        {
            app.WaitFor("Food and drink");
            app.Run("tap Food and drink");
            app.Run("tap Pizza");
            app.Run("tap OK");
            // Back leaves PreferencesActivity once the choice is confirmed.
            app.Run("back");
            app.WaitFor("activity: OfferListActivity");
        }

        [Fact]
        public void MapShowsAMarkerPerOutletAndItsOffers()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                app.Run("page pager 2");
                // A marker line carries outlet name, code, coordinates and an icon named after its
                // category.
                string screen = app.WaitFor("marker: Pizza Roma Vanak | D1012 at 35.7575,51.41 icon=Pizza");
                // Eight markers are expected, one per outlet.
                Assert.Equal(8, Regex.Matches(screen, "marker: ").Count);
                Assert.Contains("marker: Phone House | D1061", screen);
                // The map tab keeps its map when its page is built again.
                app.Run("page pager 0");
                app.Run("page pager 2");

                // The info window (the app's adapter): outlet code, business and the logo thumbnail.
                string window = app.Run("tap Pizza Roma Vanak");
                Assert.Contains("info window:", window);
                Assert.Contains("display_stores TextView \"D1012\"", window);
                Assert.Contains("display_offers TextView \"Pizza Roma Vanak\"", window);
                Assert.Contains("display_thumbnail ImageView image=Bitmap", window);
                screen = app.WaitFor("activity: OfferListfromMap");
                Assert.Contains("Two pizzas for one", screen);
                // The list holds only the tapped outlet's offers, so another outlet's burger deal
                // is absent.
                Assert.DoesNotContain("Burger lunch deal", screen);

                app.Run("item mylist 0");
                screen = app.WaitFor("activity: OfferDetailMap");
                Assert.Contains("addressin TextView \"Vanak Square 4\"", screen);

                // An outlet without a logo shows the offer's own picture as its thumbnail.
                app.Run("back");
                // The first back leaves the detail screen and the second the outlet's list,
                // returning to the map.
                app.Run("back");
                app.WaitFor("marker: Bean Coffee");
                Assert.Contains("display_thumbnail ImageView image=Bitmap", app.Run("tap Bean Coffee"));
                // A business name with an HTML entity shows decoded on its marker and still finds its offers.
                app.Run("back");
                // The marker label carries the decoded ampersand, and tapping that label must
                // still reach the outlet's offers.
                app.WaitFor("marker: Runner & Sport");
                app.Run("tap Runner & Sport");
                Assert.Contains("Running shoes sale", app.WaitFor("activity: OfferListfromMap"));
            }
        }

        [Fact]
        public void MapFindRecentresAndReloadsAndMyLocationComesBack()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                SignUpFromTheDrawer(app);
                ChoosePizza(app);
                app.Run("page pager 2");
                app.WaitFor("findbutton");
                // Offline the geocoder fails: nothing found, and the map stays where it was.
                app.Run("net off");
                FindPlace(app, "Tehran");
                Assert.Contains("MapView camera 35.7,51.4 zoom 13", app.WaitFor("dialog: \"Nothing found.\""));
                app.Run("back");
                app.Run("net on");
                // Back online, an unknown place also ends in the nothing-found dialog.
                FindPlace(app, "Atlantis");
                app.WaitFor("dialog: \"Nothing found.\"");
                app.Run("back");

                // A found place moves the camera there at zoom 12.
                FindPlace(app, "Isfahan");
                app.WaitFor("MapView camera 32.6546,51.668 zoom 12");
                // Page 3 then lists the offers around Isfahan: the phone case, and no pizza.
                app.Run("page pager 3");
                string screen = app.WaitFor("Phone case with every phone");
                Assert.DoesNotContain("Two pizzas for one", screen);

                app.Run("page pager 2");
                // My location returns the camera to the start position, and page 3 reloads the
                // pizza offers.
                app.Run("tap my location");
                app.WaitFor("MapView camera 35.7,51.4 zoom 13");
                app.Run("page pager 3");
                screen = app.WaitFor("Two pizzas for one");
                Assert.DoesNotContain("Phone case with every phone", screen);

                // The my-categories tab (beside the map) reloads too: no pizza near Isfahan.
                // (Tab 0 is not opened before this: its load shares OfferLists.resumeindex.)
                app.Run("page pager 2");
                FindPlace(app, "Isfahan");
                app.WaitFor("MapView camera 32.6546,51.668 zoom 12");
                // The categories tab reloads for Isfahan and finds no pizza there.
                app.Run("page pager 1");
                app.WaitFor("No offers found.");

                // With the server gone a find leaves no offers: the map tab still comes back.
                app.StopServer();
                app.Run("page pager 2");
                FindPlace(app, "Tehran");
                app.WaitFor("The request expired.");
                app.Run("page pager 0");
                // Running the page change on a task lets a hang fail the test after 20000 ms
                // instead of blocking the whole run.
                var back = System.Threading.Tasks.Task.Run(() => app.Run("page pager 2"));
                Assert.True(back.Wait(20000), "the map tab hangs on its resume");
                Assert.DoesNotContain("crash:", back.Result);
                // The camera stays on the found Tehran position, 35.6892,51.389, after the tab
                // resumes.
                Assert.Contains("MapView camera 35.6892,51.389 zoom 12", app.Run("screen"));
                // Its markers stay; their windows open nothing until the offers load again.
                app.Run("back");
                // Back closes the dialog; tapping a marker with no offers loaded must not crash.
                Assert.DoesNotContain("crash:", app.Run("tap Bean Coffee"));
            }
        }

        static void FindPlace(AppRun app, string place)
        {
            // FindPlace opens the find box, types the place and confirms with the button labelled
            // Try again.
            app.Run("tap findbutton");
            app.Run("type searchtext " + place);
            app.Run("tap Try again");
        }

        [Fact]
        public void DrawerOpensTheManualAndAboutUs()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                app.Run("up");
                // The manual opens as a VIEW intent handed outside the app, which the run reports
                // as an opened line.
                Assert.Contains("opened: android.intent.action.VIEW http://app.example/manuals/html/", app.Run("tap راهنما"));
                app.Run("up");
                app.Run("tap درباره ما");
                string screen = app.WaitFor("activity: Aboutus");
                // The about screen shows a contact phone number in textView22.
                Assert.Contains("textView22 TextView \"+982100000000\"", screen);
            }
        }

        [Fact]
        public void BackAsksBeforeClosingTheApp()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                // Back on the list asks first; the first button dismisses the dialog, and after a
                // second back the other button closes the app.
                app.Run("back");
                Assert.Contains("dialog: \"آیا می خواهید خارج شوید؟\"", app.Run("screen"));
                app.Run("tap خیر");
                app.Run("back");
                Assert.Contains("closed: the app has no window", app.Run("tap بله"));
            }
        }

        [Fact]
        public void RefreshWithTheServerGoneOffersTheOfflineCoupons()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                app.StopServer();
                // With the server gone a pull ends in the expiry dialog, and Try again from it
                // falls back to the offline coupon list.
                app.Run("refresh refresher");
                app.WaitFor("The request expired.");
                app.Run("tap Try again");
                Assert.Contains("activity: ListBarcodeOffline", app.WaitFor("activity: ListBarcodeOffline"));
            }
        }
    }
}
