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
            }
        }
    }
}
