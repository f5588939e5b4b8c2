/*
 * Checks push handling: the launch stores a push registration id in the app's shared preferences,
 * and incoming pushes become notifications. Preferences are read straight from the file under
 * AppRun.Data, and notifications from the screen dump.
 */
using System.IO;
using Xunit;

namespace VelreNex.Tests
{
    // J28, J29: push registration at launch and push messages.
    public class PushTests
    {
        [Fact]
        public void LaunchKeepsThePushRegistrationIdAsDeviceId()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                string prefs = File.ReadAllText(Path.Combine(app.Data, "shared_prefs", "delta-pattern-574.xml"));
                // The DeviceId entry must hold an id of the form device- followed by word
                // characters.
                Assert.Matches("name=\"DeviceId\" value=\"device-\\w+\"", prefs);
            }
        }

        [Fact]
        public void AMessageWithTextPostsANotificationThatOpensTheApp()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                // This push has a title only and posts no notification; the next one has title,
                // message and image.
                app.Run("push t=Only a title");
                app.Run("push t=Weekend deals m=Half price pizza i=http://app.example/client/shop1/viewimage.php?maxwidth=100&maxheight=70&image=xibo_library/shop1/pizza1.png");
                string screen = app.Run("screen");
                // The notification line gives title, message and the size of the picture loaded
                // from the image link.
                Assert.Contains("notification: Weekend deals | Half price pizza | picture 100x66", screen);
                Assert.DoesNotContain("Only a title", screen);
                // Offline, the launch the notification opens stops at its dialog: SplashActivity ran.
                app.Run("net off");
                app.Run("tap Weekend deals");
                screen = app.WaitFor("No internet connection");
                Assert.Contains("activity: SplashActivity", screen);
                Assert.DoesNotContain("notification:", screen);
            }
        }
    }
}
