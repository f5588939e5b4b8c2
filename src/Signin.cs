/*
 * Registers a new account from a six-field form and, on success, records the user in the same
 * shared statics the Login fragment sets. The button checks the fields and sends them with the
 * device's coordinates to SplashActivity.myServpref.userregister. It routes by the "whereback"
 * extra like Login does.
 */
using System;

using Android.App;
using Android.Content;
using Android.Support.V4.App; // Fragments
using Android.Views;
using Android.Widget;
using Android.OS;


using Plugin.Connectivity;


namespace VelreNex
{
	public class Signin : Android.Support.V4.App.Fragment
	{

		private string message;
		private string user;
		private string shortmessage;
		static public bool usertrust;
		static public string email_login;

		private string Number;

		public Signin ()
		{
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.signinactivity , container , false);

			var text= this.Activity.Intent.GetStringExtra ("whereback") ?? "Data not available";

			var myinflater = LayoutInflater.From (view.Context);
			var btn_signin = view.FindViewById<Button> (Resource.Id.btn_Signin);
			var editTextFirstname	= view.FindViewById<EditText>(Resource.Id.firstname);
			var editTextLastname	= view.FindViewById<EditText>(Resource.Id.lastname);
			var editTextphone	= view.FindViewById<EditText>(Resource.Id.phone);
			var editTextEmail		= view.FindViewById<EditText>(Resource.Id.username);
			var editTextPassword	= view.FindViewById<EditText>(Resource.Id.password);
			var editTextRetypepassword	= view.FindViewById<EditText>(Resource.Id.retypepassword);


			Android.App.AlertDialog builder = new Android.App.AlertDialog.Builder(new Android.Views.ContextThemeWrapper(view.Context, Resource.Style.AlertDialogCustom)).Create();



			editTextphone.Text = Number;
			// The handler is attached once per view, so the format error updates as the user
			// types; an emptied field also fails the pattern and shows it.
			editTextEmail.AfterTextChanged += (sender, args) => {
				if (!emailValidator (editTextEmail.Text)) {
					editTextEmail.SetError (GetString (Resource.String.error_email), null);
				}
			};

			btn_signin.Click += delegate {

				if(editTextEmail.Text == "")
				{
					
					editTextEmail.SetError(GetString(Resource.String.error_email_null),null);
					editTextEmail.RequestFocus ();

				}
				if(editTextPassword.Text == "")
				{
					editTextPassword.SetError(GetString(Resource.String.error_password_null),null);
					editTextPassword.RequestFocus ();
				}
				if(editTextRetypepassword.Text == "")
				{
					editTextRetypepassword.SetError(GetString(Resource.String.error_repassword_null),null);
					editTextRetypepassword.RequestFocus ();
				}
				// On a mismatch, focus is requested three times, and the email field, asked last,
				// ends up focused.
				if(editTextPassword.Text!=editTextRetypepassword.Text)
				{
					editTextRetypepassword.SetError(GetString(Resource.String.error_repassword_notmatch),null);
					editTextRetypepassword.RequestFocus ();
					editTextPassword.RequestFocus ();
					editTextEmail.RequestFocus ();
				}

				// Registration goes ahead only if all five conditions hold; for example, passwords
				// "abc" and "abd" stop it even with every field filled.
				if (editTextEmail.Text!="" && editTextPassword.Text!="" && editTextRetypepassword.Text!="" && editTextPassword.Text==editTextRetypepassword.Text && emailValidator (editTextEmail.Text)) 
				{

					try{
						string answer = "";
						email_login = editTextEmail.Text;

						// userregister returns its answer directly, so the click handler waits for
						// the server reply.
						if (CrossConnectivity.Current.IsConnected) {

							// Outside language codes "1" and "6", a comma decimal separator becomes a dot.
							if (SplashActivity.lang != "1" && SplashActivity.lang!="6") 
							{
								// The arguments "1" and "" are fixed. Both the email and
								// email_login carry the same address. The out parameters fill
								// shortmessage, user and message.
								answer =
								SplashActivity.myServpref.userregister (editTextFirstname.Text, editTextLastname.Text, editTextEmail.Text, editTextphone.Text,
								                                        SplashActivity.latitmain.Replace (',', '.'),
								                                        SplashActivity.longitmain.Replace (',', '.'), email_login, editTextPassword.Text, "1", SplashActivity.androidid, "", out shortmessage, out user, out message);
							} else {
								answer =
								SplashActivity.myServpref.userregister (editTextFirstname.Text, editTextLastname.Text, editTextEmail.Text, editTextphone.Text,
								                                        SplashActivity.latitmain,
								                                        SplashActivity.longitmain, email_login, editTextPassword.Text, "1", SplashActivity.androidid, "", out shortmessage, out user, out message);
							}
						} else {
							Activity.RunOnUiThread (() => {
								new Android.App.AlertDialog.Builder (Activity)
									.SetMessage (GetString (Resource.String.error_internet))
									.Show ();
							});
							return;
						}






						// Only the exact string "ERROR" counts as failure, and the dialog shows
						// the error_signinname resource, not the server's message.
						if (answer == "ERROR") {
							Android.App.AlertDialog alertSignin = new Android.App.AlertDialog.Builder(view.Context).Create();
							alertSignin.SetMessage(GetString(Resource.String.error_signinname));
							alertSignin.SetButton("تایید",(s,e) => {
							});
							alertSignin.Show();
							alertSignin.GetButton ((int)DialogButtonType.Positive).SetBackgroundResource (Resource.Drawable.shape);
						} else {
							// Signin.usertrust is a field separate from Login.usertrust, while
							// loginflag is shared through Login.
							usertrust = true;
							Login.loginflag = true;
							SplashActivity.email = email_login;


							if (SplashActivity.country == "Iran") {
								OfferListActivity.Sections [1] = "خروج";
							} else {
								OfferListActivity.Sections [1] = GetString (Resource.String.drawerexit);
							}



							SplashActivity.namelastname = editTextFirstname.Text + " " + editTextLastname.Text;
							SplashActivity.firstname = editTextFirstname.Text;
							SplashActivity.lastname = editTextLastname.Text;
							SplashActivity.phone = editTextphone.Text;
							// Unlike Login, registration leaves OfferLists.resumeindex and
							// CategoryList.resumeindexcategory untouched, and it never clears the
							// offer lists.
							if(text=="offerdetail" || text=="offerdetailmap" || text=="catagorylistfilter")
							{
								Activity.Finish();
								var barcodeActivity = new Intent(this.Activity, typeof(BarcodeActivity));
								barcodeActivity.PutExtra("Codetitle",this.Activity.Intent.GetStringExtra ("Codetitle") ?? "Data not available");
								barcodeActivity.PutExtra("Code", this.Activity.Intent.GetStringExtra("Code"));
								barcodeActivity.PutExtra("offerorcategory", this.Activity.Intent.GetStringExtra("offerorcategory"));
								StartActivity (barcodeActivity);

							}
							else
							{
								usertrust = true;
								Login.loginflag = true;
								SplashActivity.email = email_login;


								if (SplashActivity.country == "Iran") {
									OfferListActivity.Sections [1] = "خروج";
								} else {
									OfferListActivity.Sections [1] = GetString (Resource.String.drawerexit);
								}


								SplashActivity.namelastname = editTextFirstname.Text + " " + editTextLastname.Text;
								// "preference" opens PreferencesActivity with ClearTop and closes
								// this one; "offerlistactivity" just closes. Any other value
								// leaves the screen open.
								if(text=="preference")
								{
									var preferencesActivity = new Intent(this.Activity, typeof(PreferencesActivity));
									preferencesActivity.AddFlags (ActivityFlags.ClearTop);
									GC.Collect ();
									StartActivity (preferencesActivity);

									Activity.FragmentManager.PopBackStackImmediate ();
									Activity.Finish ();

								}
								if(text=="offerlistactivity")
								{
									Activity.Finish ();
								}

							}
						}





					}catch(Exception)
					{
						ShowNoInternetAlert();
					}
				}
			};

			// Only hints and the button caption change for "Iran"; the validation messages still
			// come from string resources.
			if(SplashActivity.country=="Iran")
			{
				btn_signin.Text="ثبت نام";
				editTextFirstname.Hint="نام";
				editTextLastname.Hint="نام خانوادگی";
				editTextPassword.Hint="رمز عبور";
				editTextphone.Hint="تلفن";
				editTextEmail.Hint="ایمیل";
				editTextRetypepassword.Hint="تکرار رمز عبور";

			}
			return view;

		}

		/// <summary>
		/// Uses the same whole-string Android email pattern as Login.
		/// </summary>
		private bool emailValidator(string email)
		{
			return Android.Util.Patterns.EmailAddress.Matcher(email).Matches();
		}

		public struct industrydata
		{
			public string[] industry_id;
			public string[] industry;
			public string[] parent;
		}

		private void ShowNoInternetAlert() {
			new Android.App.AlertDialog.Builder(this.Activity)
				.SetMessage(this.GetString(Resource.String.error_internet))
				.Show();
		}

	}
}
