/*
 * Covers the launch: a normal start reaching the offer list, a second start on the same data
 * directory without a location, and three failures that each end on the offline coupons.
 */
using Xunit;

namespace VelreNex.Tests
{
    // J1, J2: the launch and its fallbacks.
    public class StartTests
    {
        [Fact]
        public void LaunchOpensTheOfferListWithTheOffersAround()
        {
            using (var app = new AppRun())
            {
                string screen = app.WaitFor("Two pizzas for one");
                Assert.Contains("activity: OfferListActivity", screen);
                Assert.Contains("Running shoes sale", screen);
                Assert.DoesNotContain("Phone case with every phone", screen);
                // The server URL the launch chose is read from SplashActivity's static myServpref.
                Assert.StartsWith("https://", SplashActivity.myServpref.Url);
                // The device is stopped so the second run can reuse the same data directory.
                app.Device.Stop();
                // Without a location the next launch takes the one cached in myFile.xml.
                using (var again = new AppRun(location: null, data: app.Data))
                {
                    Assert.Contains("activity: OfferListActivity", again.WaitFor("Two pizzas for one"));
                    // The login screen in the location's language.
                    again.Run("up");
                    again.Run("tap ورود");
                    // The username field's hint is checked in the language tied to the cached
                    // location.
                    Assert.Contains("username EditText hint=\"ایمیل\"", again.Run("screen"));
                }
            }
        }

        [Theory]
        [InlineData("offline", "No internet connection", "OK")]
        [InlineData("no location", "Your location is not known", "Continue")]
        [InlineData("no server", "The server does not answer", "Continue")]
        public void LaunchFallbacksLeadToTheOfflineCoupons(string failure, string message, string button)
        {
            // Each case breaks one input and keeps the others valid; the location 35.70,51.40 is
            // the start position the map tests see.
            using (var app = new AppRun(location: failure == "no location" ? null : "35.70,51.40",
                online: failure != "offline", server: failure != "no server"))
            {
                string screen = app.WaitFor(message);
                Assert.Contains("activity: SplashActivity", screen);
                // The dialog's button leads from the splash screen to ListBarcodeOffline.
                app.Run("tap " + button);
                Assert.Contains("activity: ListBarcodeOffline", app.Run("screen"));
            }
        }
    }
}
