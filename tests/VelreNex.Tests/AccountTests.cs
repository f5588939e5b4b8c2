/*
 * Drives the app through AppRun's text commands (up, tap, type, item, page, net, back) and checks
 * two sides of each account flow: the screen dump, and what SignedIn reports for this device's
 * session on the service. Register and RegisterElsewhere set up users in two ways. Register goes
 * through the UI and leaves the device signed in. RegisterElsewhere calls the service directly
 * under another device id. OfflineStaysSignedOut is called partway through a flow, with the fields
 * already filled, and the caller then taps the same button again online.
 */
using Xunit;

namespace VelreNex.Tests
{
    // J19-J22 (login, register, forgotten password, Google sign-in) and the drawer's account
    // entries J9-J11 (profile, login/exit, preferences).
    public class AccountTests
    {
        // What the server knows of the device's session (the launch asks the same).
        private static MyWebService.infuser_new SignedIn() => SplashActivity.myServpref.userinf1(SplashActivity.androidid);

        /// <summary>
        /// Builds the line expected in the screen dump for an activity, e.g.
        /// Open("OfferListActivity") gives "activity: OfferListActivity"; it is only ever matched
        /// with Contains or WaitFor, never compared for equality.
        /// </summary>
        private static string Open(string activity) => "activity: " + activity;

        // From the offer list as a guest: the drawer's login entry, then the register page.
        private static string Register(AppRun app, string email, string password, string retype, string entry = "ورود")
        {
            // Waiting for an offer title first makes sure the list has loaded before up opens the
            // drawer; entry lets a caller start from another drawer entry that also leads to the
            // login screen, as the preferences test does with دسته بندی ها.
            app.WaitFor("Two pizzas for one");
            app.Run("up");
            app.Run("tap " + entry);
            // The register fields are typed only after page viewpager 1, so they sit on the login
            // screen's second page.
            app.Run("page viewpager 1");
            app.Run("type firstname Sara");
            app.Run("type lastname Karimi");
            app.Run("type username " + email);
            app.Run("type password " + password);
            app.Run("type retypepassword " + retype);
            app.Run("tap btn_Signin");
            // The screen after btn_Signin is returned unchecked, so callers can assert any
            // outcome: the error on retypepassword, the offer list, or the registration-failed
            // dialog.
            return app.Run("screen");
        }

        // Setup only: a user registered from another device, so this one stays a guest.
        private static void RegisterElsewhere(string email, string password)
        {
            // The e-mail goes in both as email and as login; the result and the out values are not
            // looked at.
            SplashActivity.myServpref.userregister("Sara", "Karimi", email, "", "35.7", "51.4", email, password, "1", "another-device", "",
                out string shortmessage, out string user, out string message);
        }

        // Offline, the button only tells so: the login screen stays, then the connection comes back.
        // Returns what the tap itself showed (e.g. toasts).
        private static string OfflineStaysSignedOut(AppRun app, string button)
        {
            // The network is off only around this one tap, and it is back on before returning, so
            // the caller's next tap of the same button reaches the server.
            app.Run("net off");
            string tapped = app.Run("tap " + button);
            string screen = app.Run("screen");
            // Both assertions read one dump, so the alert and the login activity must be present
            // at the same time.
            Assert.Contains("dialog: \"No internet connection.\"", screen);
            Assert.Contains(Open("MainActivityLogin"), screen);
            app.Run("back");
            app.Run("net on");
            return tapped;
        }

        [Fact]
        public void LoginChecksItsFieldsRefusesAWrongPasswordAndSignsInBackToTheList()
        {
            using (var app = new AppRun())
            {
                // RegisterElsewhere only talks to the service, so the app still shows ورود in the
                // drawer as it would for a guest.
                app.WaitFor("Two pizzas for one");
                RegisterElsewhere("sara@example.com", "pw1");
                app.Run("up");
                app.Run("tap ورود");
                // Tapping btn_login with both fields empty puts an error on each EditText at once,
                // not just on the first.
                app.Run("tap btn_login");
                string screen = app.Run("screen");
                Assert.Contains("username EditText hint=\"ایمیل\" error=\"Enter your e-mail.\"", screen);
                Assert.Contains("password EditText hint=\"رمز عبور\" error=\"Enter your password.\"", screen);
                // A malformed e-mail with the right password fails in the form itself: no dialog
                // appears and the server still has no session for this device.
                app.Run("type username sara.example.com");
                app.Run("type password pw1");
                app.Run("tap btn_login");
                screen = app.Run("screen");
                Assert.Contains("error=\"Wrong e-mail format.\"", screen);
                Assert.DoesNotContain("dialog:", screen);
                Assert.Null(SignedIn());

                app.Run("type username sara@example.com");
                OfflineStaysSignedOut(app, "btn_login");
                // After the offline try, a wrong password reaches the server, and its message
                // comes back as a dialog that تایید closes.
                app.Run("type password wrong");
                app.Run("tap btn_login");
                Assert.Contains("dialog: \"Wrong e-mail or password.\"", app.Run("screen"));
                Assert.Null(SignedIn());
                app.Run("tap تایید");
                app.Run("type password pw1");
                app.Run("tap btn_login");
                // Only the right password opens the list; after that the drawer shows خروج and the
                // session holds this e-mail.
                Assert.Contains(Open("OfferListActivity"), app.Run("screen"));
                app.Run("up");
                Assert.Contains("TextView \"خروج\"", app.Run("screen"));
                Assert.Equal("sara@example.com", SignedIn().email);
            }
        }

        [Fact]
        public void RegisterChecksThePasswordsSignsInAndATakenEmailGetsTheErrorDialog()
        {
            using (var app = new AppRun())
            {
                // Mismatched passwords are caught before sign-up: the error sits on
                // retypepassword, which still shows pw2, and no session exists.
                string screen = Register(app, "sara@example.com", "pw1", "pw2");
                Assert.Contains("retypepassword EditText \"pw2\" hint=\"تکرار رمز عبور\" error=\"The passwords do not match.\"", screen);
                Assert.Null(SignedIn());
                // Only the e-mail and the retyped password change; the other fields keep what
                // Register typed.
                app.Run("type username sara.example.com");
                app.Run("type retypepassword pw1");
                app.Run("tap btn_Signin");
                Assert.Contains("error=\"Invalid e-mail.\"", app.Run("screen"));
                Assert.Null(SignedIn());
                app.Run("type username sara@example.com");
                OfflineStaysSignedOut(app, "btn_Signin");
                // The offline try left every field filled, so this tap both registers Sara and
                // signs the device in.
                app.Run("tap btn_Signin");
                Assert.Contains(Open("OfferListActivity"), app.Run("screen"));
                Assert.Equal("Sara", SignedIn().firstname);

                app.Run("up");
                app.Run("tap خروج");
                // After خروج, registering the same e-mail again with a new password is refused:
                // the failure dialog shows over the login screen and the device stays signed out.
                screen = Register(app, "sara@example.com", "pw3", "pw3");
                Assert.Contains("dialog: \"Registration failed.\"", screen);
                Assert.Contains(Open("MainActivityLogin"), screen);
                Assert.Null(SignedIn());
            }
        }

        [Fact]
        public void ForgottenPasswordSendsAWellFormedEmailOnly()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                app.Run("up");
                app.Run("tap ورود");
                // btn_forgetpassword opens a prompt with a username field and OK; each attempt
                // below opens it again.
                app.Run("tap btn_forgetpassword");
                app.Run("type username sara.example.com");
                // The invalid-address toast comes from the tap itself, so it is read from the
                // tap's output.
                Assert.Contains("toast: Invalid e-mail.", app.Run("tap OK"));
                app.Run("tap btn_forgetpassword");
                app.Run("type username sara@example.com");
                // Offline, the tap gives no toast at all, neither the error nor the sent message.
                Assert.DoesNotContain("toast:", OfflineStaysSignedOut(app, "OK"));
                app.Run("tap btn_forgetpassword");
                app.Run("type username sara@example.com");
                Assert.Contains("toast: The code was sent to your e-mail.", app.Run("tap OK"));
            }
        }

        [Fact]
        public void GoogleSignInSignsInWithTheNamesTheServiceGives()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                app.Run("up");
                app.Run("tap ورود");
                // The loop fills the same Google form twice, offline and then online, so the
                // network is the only thing that differs.
                foreach (string net in new[] { "off", "on" })
                {
                    app.Run("net " + net);
                    app.Run("tap btn_logingoogle");
                    app.Run("type email ali@example.com");
                    app.Run("type firstname Ali");
                    app.Run("type lastname Rezaei");
                    app.Run("tap Sign in");
                    if (net == "off")
                    {
                        // Offline the login screen stays with the alert; the loading dialog is gone.
                        string screen = app.WaitFor("No internet connection.");
                        Assert.Contains(Open("MainActivityLogin"), screen);
                        Assert.DoesNotContain("Loading...", screen);
                        app.Run("back");
                    }
                }
                // The online pass is checked only here: WaitFor on the offer list is what shows
                // that the sign-in went through.
                app.WaitFor(Open("OfferListActivity"));
                app.Run("up");
                app.Run("tap اطلاعات کاربر");
                // The profile and the server's session both carry the names typed into the sign-in
                // form.
                Assert.Contains("display_namelastname TextView \"Ali Rezaei\"", app.Run("screen"));
                Assert.Equal("Rezaei", SignedIn().lastname);
            }
        }

        // "whereback": the offer list's entries come back to it (above), preferences go on to
        // PreferencesActivity, an offer's coupon button to its coupon screen.
        [Fact]
        public void EachSignInGoesOnWhereTheLoginScreenWasOpenedFrom()
        {
            using (var app = new AppRun())
            {
                app.WaitFor("Two pizzas for one");
                RegisterElsewhere("sara@example.com", "pw1");
                app.Run("up");
                // Tapped as a guest, دسته بندی ها opens the login screen directly, so the fields
                // are typed without going through ورود.
                app.Run("tap دسته بندی ها");
                app.Run("type username sara@example.com");
                app.Run("type password pw1");
                app.Run("tap btn_login");
                Assert.Contains(Open("PreferencesActivity"), app.Run("screen"));
                // back from PreferencesActivity returns to the offer list, which is awaited before
                // signing out with خروج.
                app.Run("back");
                app.WaitFor(Open("OfferListActivity"));
                app.Run("up");
                app.Run("tap خروج");

                // Second path: as a guest, the first offer's coupon button leads to login, and
                // Google sign-in then goes on to BarcodeActivity for that same offer.
                app.Run("item mylist 0");
                app.Run("tap barcodebutton");
                app.Run("tap btn_logingoogle");
                app.Run("type email ali@example.com");
                // Only the e-mail is typed this time, so only the session's e-mail is asserted.
                app.Run("tap Sign in");
                string screen = app.WaitFor(Open("BarcodeActivity"));
                Assert.Contains("textname TextView \"Two pizzas for one\"", screen);
                Assert.Equal("ali@example.com", SignedIn().email);
            }
        }

        [Fact]
        public void ProfileShowsTheUserAndChangeProfileSavesNewNames()
        {
            using (var app = new AppRun())
            {
                Register(app, "sara@example.com", "pw1", "pw1");
                app.Run("up");
                app.Run("tap اطلاعات کاربر");
                string screen = app.Run("screen");
                Assert.Contains("display_namelastname TextView \"Sara Karimi\"", screen);
                Assert.Contains("display_emailid TextView \"sara@example.com\"", screen);
                app.Run("tap Change profile");
                // The e-mail field is shown disabled, so Change profile edits only the names and
                // the phone.
                Assert.Contains("editTextEmail EditText \"sara@example.com\" hint=\"Email\" disabled", app.Run("screen"));
                app.Run("type editTextFirstname Sarah");
                app.Run("type editTextLastname Karimian");
                app.Run("tap buttonreg");
                // The server already has the new last name right after buttonreg; the app's side
                // is checked afterwards by reopening the profile.
                Assert.Equal("Karimian", SignedIn().lastname);
                app.Run("up");
                app.Run("tap اطلاعات کاربر");
                Assert.Contains("display_namelastname TextView \"Sarah Karimian\"", app.Run("screen"));
            }
        }

        [Fact]
        public void ExitSignsOutOnTheServerAndLoginAsAGuestOpensTheLoginScreen()
        {
            using (var app = new AppRun())
            {
                Register(app, "sara@example.com", "pw1", "pw1");
                app.Run("up");
                app.Run("tap خروج");
                // خروج ends the server session at once; SignedIn returns null before any other
                // step.
                Assert.Null(SignedIn());
                app.Run("up");
                app.Run("tap اطلاعات کاربر");
                // As a guest the profile page still opens, with Change profile disabled, and OK
                // leaves it.
                Assert.Contains("button: Change profile disabled", app.Run("screen"));
                app.Run("tap OK");
                app.Run("up");
                app.Run("tap ورود");
                Assert.Contains(Open("MainActivityLogin"), app.Run("screen"));
            }
        }

        [Fact]
        public void PreferencesSendAGuestToLoginThenStoreTheTickedCategories()
        {
            using (var app = new AppRun())
            {
                // Starting from دسته بندی ها, the sign-up goes on to PreferencesActivity instead
                // of the list.
                string screen = Register(app, "sara@example.com", "pw1", "pw1", "دسته بندی ها");
                Assert.Contains(Open("PreferencesActivity"), screen);
                // Category 0 lists Coffee shop with nothing checked yet; ticking row 1 of
                // listView1 and pressing OK stores the choice.
                app.Run("item listPreference 0");
                screen = app.Run("screen");
                Assert.Contains("nameTextView TextView \"Coffee shop\"", screen);
                Assert.DoesNotContain("checked=", screen);
                app.Run("item listView1 1");
                app.Run("tap OK");
                app.Run("item listPreference 1");
                Assert.Contains("nameTextView TextView \"Mobile phones\"", app.Run("screen"));
                app.Run("tap OK");
                // Reopening category 0 shows the checked state saved by the earlier OK, after
                // category 1 was opened and closed without a tick.
                app.Run("item listPreference 0");
                Assert.Contains("listView1 ListView checked=1", app.Run("screen"));
                // Offline, OK says so and keeps the stored choice.
                app.Run("net off");
                app.Run("item listView1 0");
                // The dialog may come with the tap or only show in the next dump, so both are
                // searched together.
                Assert.Contains("dialog: \"No network.\"", app.Run("tap OK") + app.Run("screen"));
                app.Run("net on");
                app.Run("back");
                app.Run("back");
                app.WaitFor(Open("OfferListActivity"));
                // علاقه مندی ها on the list shows only offers in the stored categories: the coffee
                // offer appears and the pizza offer does not.
                app.Run("tap علاقه مندی ها");
                screen = app.WaitFor("Coffee stamp card");
                Assert.DoesNotContain("Two pizzas for one", screen);
            }
        }
    }
}
