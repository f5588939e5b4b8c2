/*
 * Lets the logged-in user edit their profile using the registration layout. It fills the fields
 * from the static user data on SplashActivity, with email and both password fields locked. On the
 * button press it validates the fields and sends first name, last name, email and phone to the web
 * service. It then copies the new values back into SplashActivity's statics and closes. Both back
 * and the action-bar up button just finish the activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Provider;
using UK.CO.Chrisjenx.Calligraphy;
using Plugin.Connectivity;

namespace VelreNex
{
    [Activity(Label = "", Theme = "@style/MyTheme")]
    public class EditInfActivity : Activity
    {

        /// <summary>
        /// The up arrow finishes the activity just as back does; every other item goes to the base
        /// class.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    {
                        Finish();
                        return true;
                    }
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }
        public override void OnBackPressed()
        {

            Finish();

        }

        /// <summary>
        /// Wraps the context so the Calligraphy library can apply the font configured in OnCreate
        /// to inflated views.
        /// </summary>
        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Create your application here

            CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder()
           .SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf")
           .SetFontAttrId(Resource.Attribute.fontPath)
           .Build());
            // Shows the up arrow beside a transparent icon, so the title has no visible logo.
            ActionBar.SetHomeButtonEnabled(true);
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetDisplayShowHomeEnabled(true);
            ActionBar.SetIcon(Android.Resource.Color.Transparent);
            // Looks up the platform's own action-bar title view by name; 0 means it was not found
            // and the centering is skipped. The cast below expects that view's layout params to be
            // LinearLayout.LayoutParams.
            int titleId = Resources.GetIdentifier("action_bar_title", "id", "android");           
           if (titleId > 0)
            {
                var titleView = (TextView)FindViewById(titleId);
                DisplayMetrics displaymetrics = Resources.DisplayMetrics;
                var layoutParams = (Android.Widget.LinearLayout.LayoutParams)titleView.LayoutParameters;
                layoutParams.Gravity = GravityFlags.CenterHorizontal;
                // Makes the title as wide as the screen so the centered text lines up with the
                // screen's middle.
                layoutParams.Width = displaymetrics.WidthPixels; 
                titleView.LayoutParameters = layoutParams;
                titleView.Gravity = GravityFlags.Center;
            }
            ActionBar.Title = GetString(Resource.String.editinf);
            // This is the same layout the registration screen uses, with the button relabelled
            // below.
            SetContentView(Resource.Layout.regis);

            Button buttonreg = FindViewById<Button>(Resource.Id.buttonreg);
            EditText editTextFirstname = FindViewById<EditText>(Resource.Id.editTextFirstname);
            EditText editTextLastname = FindViewById<EditText>(Resource.Id.editTextLastname);
            EditText edittextphone = FindViewById<EditText>(Resource.Id.edittextTelephone);
            EditText editTextEmail = FindViewById<EditText>(Resource.Id.editTextEmail);
            EditText editTextPassword = FindViewById<EditText>(Resource.Id.editTextPassword);
            EditText editTextRetypepassword = FindViewById<EditText>(Resource.Id.editTextRetypepassword);
            editTextFirstname.Text = SplashActivity.firstname;
            editTextLastname.Text = SplashActivity.lastname;
            edittextphone.Text = SplashActivity.phone;
            editTextEmail.Text = SplashActivity.email;
            // Both password fields get the same fixed literal and are disabled, so the empty and
            // match checks below pass for them and only an empty email can fail.
            editTextPassword.Text = "ddfkljsj;";
            editTextRetypepassword.Text = "ddfkljsj;";
            editTextEmail.Enabled = false;
            editTextPassword.Enabled = false;
            editTextRetypepassword.Enabled = false;

            buttonreg.Text = GetString(Resource.String.editinf);
            // The checks run one after another; each failure sets an error and requests focus, so
            // the last failing field ends up focused.
            buttonreg.Click += delegate
            {
                if (editTextEmail.Text == "")
                {
                    editTextEmail.SetError(GetString(Resource.String.werror1), null);
                    editTextEmail.RequestFocus();
                }
                if (editTextPassword.Text == "")
                {
                    editTextPassword.SetError(GetString(Resource.String.werror3), null);
                    editTextPassword.RequestFocus();
                }
                if (editTextRetypepassword.Text == "")
                {
                    editTextRetypepassword.SetError(GetString(Resource.String.werror4), null);
                    editTextRetypepassword.RequestFocus();
                }
                // On a mismatch, focus is requested three times in a row and settles on the email
                // field.
                if (editTextPassword.Text != editTextRetypepassword.Text)
                {
                    editTextRetypepassword.SetError(GetString(Resource.String.werror5), null);
                    editTextRetypepassword.RequestFocus();
                    editTextPassword.RequestFocus();
                    editTextEmail.RequestFocus();
                }
                // All four conditions are checked again together, and only then is anything sent.
                if (editTextEmail.Text != "" && editTextPassword.Text != "" && editTextRetypepassword.Text != "" && editTextPassword.Text == editTextRetypepassword.Text)
                {
                    if (CrossConnectivity.Current.IsConnected)
                    {
                        // Runs on the UI thread; the statics are updated right after the call, so
                        // other screens see the new name and phone.
                        SplashActivity.myServpref.userregister_edit(editTextFirstname.Text, editTextLastname.Text, editTextEmail.Text,edittextphone.Text);
                        SplashActivity.phone = edittextphone.Text;
                        SplashActivity.firstname = editTextFirstname.Text;
                        SplashActivity.lastname = editTextLastname.Text;
                        // The full name is first and last name joined by one space, e.g. "A" and
                        // "B" give "A B".
                        SplashActivity.namelastname = SplashActivity.firstname+" "+SplashActivity.lastname;
                        Finish();
                        
                    }
                    else
                    {
                        // The click handler already runs on the UI thread, so RunOnUiThread
                        // executes this at once.
                        RunOnUiThread(() =>
                        {
                            new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.intterneterror)).Show();
                        });

                    }
                }
            };
        } 
    }
}
