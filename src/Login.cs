/*
 * Signs a user in either with email and password or through Google, then records the user in
 * static fields and routes to the next screen. The login button validates both fields, calls
 * SplashActivity.myServpref.authenticate1 when connected, and treats any answer other than "ERROR"
 * as success. The Google button opens an OAuth2 flow; its Completed handler stores the token,
 * starts getInfo and shows a loading dialog. getInfo awaits GetDataFromGoogle, dismisses that
 * dialog, parses the profile and sends it to authenticatesocial. Both paths pick the next screen
 * from the "whereback" extra held in text.
 */
using System;

using Android.App;
using Android.Content;
using Android.Support.V4.App; // Fragments
using Android.Views;
using Android.Widget;
using Android.OS;

using System.Net;
using System.Threading.Tasks;

using System.Text;
using Newtonsoft.Json;
using Xamarin.Auth;

using Plugin.Connectivity;


namespace VelreNex
{
	public class Login : Android.Support.V4.App.Fragment
	{
		/// <summary>
		/// Filled by the OAuth2 Completed handler and read later by getInfo, so it holds a value
		/// only after a successful Google flow.
		/// </summary>
		private string access_token;
		ProgressDialog loading;
		/// <summary>
		/// These statics are shared app-wide; a successful login on either path sets usertrust and
		/// loginflag to true, and email_login keeps the address used.
		/// </summary>
		static public bool usertrust;
		static public string email_login;
		static public bool loginflag;
		public string text;
		const string AppId = "YOUR_FACEBOOK_APP_ID";
		const string ExtendedPermissions = "user_about_me,read_stream,email";
		bool isLoggedIn;
		string username;
		string lastname;
		string message;
		string email;
		string accessToken;
		const int GET_CODE = 0;

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var view = inflater.Inflate(Resource.Layout.loginactivity , container , false);

			// Names the screen that opened the login; the success branches compare it against
			// "offerdetail", "offerdetailmap", "catagorylistfilter", "preference" and
			// "offerlistactivity".
			text= this.Activity.Intent.GetStringExtra ("whereback") ?? "Data not available";

			var btn_login = view.FindViewById<Button> (Resource.Id.btn_login);
			var editTextEmail		= view.FindViewById<EditText>(Resource.Id.username);
			var editTextPassword	= view.FindViewById<EditText>(Resource.Id.password);
			btn_login.Click += delegate {
				editTextEmail.AfterTextChanged += (sender, args) => {
					if (!emailValidator (editTextEmail.Text)) {
						editTextEmail.SetError (GetString (Resource.String.error_email_format), null);
					}
				};
				// Each empty field is flagged on its own. When both are empty, the password field
				// asks for focus last and ends up holding it.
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


				// The request is sent only when all three checks pass. With both fields filled but
				// a malformed email, nothing is sent, and the format error appears through
				// AfterTextChanged on the next edit.
				if (editTextEmail.Text!="" && editTextPassword.Text!="" && emailValidator (editTextEmail.Text)) 
				{
					

					try{
						email_login = editTextEmail.Text;
						string pohoneno="";

						string answer = "";


						// authenticate1 returns its answer directly, so the click handler waits on
						// it. Without a connection, an alert is shown and the handler returns
						// before any call.
						if (CrossConnectivity.Current.IsConnected) 
						{
							// The out parameters fill username, lastname, the local phone and
							// message. These values later feed the SplashActivity profile statics.
							answer = SplashActivity.myServpref.authenticate1 (email_login, editTextPassword.Text, 
							                                                  SplashActivity.androidid, out username, out lastname, out pohoneno, out message);
						} else {
							Activity.RunOnUiThread (() => {
								new Android.App.AlertDialog.Builder (Activity)
									.SetMessage (GetString (Resource.String.error_internet))
									.Show ();
							});
							return;
						}



						// Only the exact string "ERROR" counts as rejection; every other answer,
						// including an empty one, goes down the success branch.
						if(answer=="ERROR")
						{
							Android.App.AlertDialog alertLogin = new Android.App.AlertDialog.Builder(view.Context).Create();
							alertLogin.SetMessage(GetString(Resource.String.error_loginname));
							alertLogin.SetButton("تایید",(s,e) => {
								Activity.FragmentManager.PopBackStack();




							});
							alertLogin.Show();
							alertLogin.GetButton ((int)DialogButtonType.Positive).SetBackgroundResource (Resource.Drawable.shape);

						}


						else
						{
							usertrust = true;
							loginflag = true;
							SplashActivity.email = email_login;


							// Drawer section 1 is swapped to the exit label. It uses a Persian
							// literal when the country is "Iran" and the drawerexit resource
							// otherwise.
							if (SplashActivity.country == "Iran") {
								OfferListActivity.Sections [1] = "خروج";
							} else {
								OfferListActivity.Sections [1] = GetString (Resource.String.drawerexit);
							}

							SplashActivity.namelastname = username + " " + lastname;
							SplashActivity.firstname = username;
							SplashActivity.lastname = lastname;
							SplashActivity.phone = pohoneno;
							OfferLists.resumeindex=1;
							CategoryList.resumeindexcategory = 0;

							// These three origins go straight to BarcodeActivity. Code, Codetitle
							// and offerorcategory are forwarded from this activity's own intent,
							// and the offer lists stay intact.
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
								// Not before the coupon screen above, which reads its offer from these lists.
								OfferListActivity.offersfiltered = null;
								OfferListActivity.myoffer = null;
								try{
								usertrust = true;
								SplashActivity.email=email_login;
								SplashActivity.namelastname = username + " " + lastname;
								// "preference" opens PreferencesActivity and closes this one, and
								// "offerlistactivity" just closes. Any other value leaves the
								// login screen open after a successful login.
								if(text=="preference")
								{
									var preferencesActivity = new Intent(this.Activity, typeof(PreferencesActivity));
									StartActivity (preferencesActivity);

									Activity.FragmentManager.PopBackStackImmediate ();
									Activity.Finish ();

								}
								if(text=="offerlistactivity")
								{
									if(SplashActivity.country=="Iran")
									{
										OfferListActivity.Sections[1]="خروج";
									}
									else
									{
										OfferListActivity.Sections[1]=GetString(Resource.String.drawerexit) ;
									}

									Activity.Finish ();
								}
								}catch(Exception)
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

			var btn_logingoogle = view.FindViewById<Button> (Resource.Id.btn_logingoogle);

			btn_logingoogle.Click += delegate {
				LoginByGoogle (view);
			};

			var btn_forget = view.FindViewById<Button> (Resource.Id.btn_forgetpassword);

			btn_forget.Click += delegate {

				// The password-reset dialog is prefilled with SplashActivity.email, the last
				// address stored after a successful sign-in.
				View promptView = LayoutInflater.From (Activity).Inflate (Resource.Layout.forgetpass, null);

				Android.App.AlertDialog enterEmailDialog = new Android.App.AlertDialog.Builder(new Android.Views.ContextThemeWrapper(Activity, Resource.Style.AlertDialogCustom)).Create();

				EditText emailuser = promptView.FindViewById<EditText> (Resource.Id.username);
				emailuser.Text = SplashActivity.email;
				enterEmailDialog.SetView (promptView);
				emailuser.AfterTextChanged += (sender, args) => {
					if (!emailValidator (emailuser.Text)) {
						// The format error is shown only for non-empty text, so clearing the field
						// removes no error and adds none.
						if(emailuser.Text.Length>0)
						{
							emailuser.SetError (GetString (Resource.String.error_email), null);
						}
					}
				};

				enterEmailDialog.SetButton("OK",(ss,e1) => {

					// OK checks the address again before sending. The confirmation toast follows
					// any sendemail call that returns without throwing, and its return value is
					// not read.
					if(emailValidator (emailuser.Text))
					{
						if (CrossConnectivity.Current.IsConnected) 
						{
							SplashActivity.myServpref.sendemail(emailuser.Text);
							Toast.MakeText (Activity.BaseContext, GetString(Resource.String.code_send), ToastLength.Long).Show ();
						} else {
							Activity.RunOnUiThread (() => {
								new Android.App.AlertDialog.Builder (Activity)
									.SetMessage (GetString (Resource.String.error_internet))
									.Show ();
							});
						}
					}
					else
					{
						Toast.MakeText (Activity.BaseContext, GetString(Resource.String.error_email), ToastLength.Long).Show ();
					}


				});

				enterEmailDialog.Show ();
				enterEmailDialog.GetButton ((int)DialogButtonType.Positive).SetBackgroundResource (Resource.Drawable.shape);

			};

			// Only hints and button captions change here, so applying them after the handlers are
			// attached does not affect the handlers.
			if(SplashActivity.country=="Iran")
			{

				editTextEmail.Hint="ایمیل";
				editTextPassword.Hint="رمز عبور";
				btn_login.Text="ورود با SELTAVEX";
				btn_forget.Text="رمز عبور فراموش شده";


			}
			return view;
            
		}

		/// <summary>
		/// Used by both catch blocks, so every caught exception shows the same connectivity
		/// message.
		/// </summary>
		private void ShowNoInternetAlert() {
			new Android.App.AlertDialog.Builder(this.Activity)
				.SetMessage(this.GetString(Resource.String.error_internet))
				.Show();
		}
		private void PopBackStackOnClick(object s, Android.Content.DialogClickEventArgs e) {
			this.Activity.FragmentManager.PopBackStack();
		}


		/// <summary>
		/// Property names follow the userinfo JSON keys, so JsonConvert fills them by name without
		/// attributes; keys absent from the response stay null or false.
		/// </summary>
		public class GoogleUserInfo
		{
			public string id { get; set; }
			public string email { get; set; }
			public bool verified_email { get; set; }
			public string name { get; set; }
			public string given_name { get; set; }
			public string family_name { get; set; }
			public string phone { get; set; }
			public string link { get; set; }
			public string picture { get; set; }
			public string gender { get; set; }
		}

		/// <summary>
		/// Uses Android's built-in email pattern, and Matches requires the whole string to fit. For
		/// example, an address with a trailing space fails.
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

		/// <summary>
		/// The authenticator runs Google's authorization-code flow for the userinfo.email scope and
		/// redirects to localhost; the Completed handler below receives the result.
		/// </summary>
		private void LoginByGoogle(View view)
		{
			var auth2 = new OAuth2Authenticator(


				clientId: "YOUR_GOOGLE_CLIENT_ID.apps.googleusercontent.com",
				clientSecret: "YOUR_GOOGLE_CLIENT_SECRET",
				scope: "https://www.googleapis.com/auth/userinfo.email",
				authorizeUrl: new Uri("https://accounts.google.com/o/oauth2/auth"),
				redirectUrl: new Uri("http://localhost"),
				accessTokenUrl: new Uri("https://accounts.google.com/o/oauth2/token")

			);

			auth2.Completed += (sender, e) =>
			{


				Console.WriteLine(e.IsAuthenticated);
				try{
				// If the flow ends without an account, the null access throws into the empty
				// catch, so neither getInfo nor the loading dialog runs.
				e.Account.Properties.TryGetValue("access_token", out access_token);

				// getInfo is async void and returns at its first await, so the dialog below is
				// usually created before getInfo reaches Dismiss. The null-conditional there
				// covers the case where it does not exist yet.
				getInfo(view);
					// The loading dialog cannot be cancelled; getInfo dismisses it once the profile
					// download has ended.
					loading = new ProgressDialog (this.Activity,Resource.Style.MyAlertDialogStyle);
					loading.SetMessage (GetString (Resource.String.loading_message));
					loading.SetCancelable (false);
					loading.Show ();
				}catch(Exception)
				{
				}

			};

			// Launches Xamarin.Auth's sign-in UI. Completed fires when that UI finishes or is
			// dismissed.
			StartActivity (auth2.GetUI (view.Context));




		}



		private async void getInfo(View view)
		{


			// GetDataFromGoogle returns the raw JSON body, or the literal "Exception" when the
			// download fails.
			var body = await GetDataFromGoogle(access_token);
			loading?.Dismiss ();





			Console.WriteLine (body);


			// A failed download only writes to the console; no dialog is shown. By this point the
			// loading dialog is already dismissed.
			if (body != "Exception") {
				GoogleUserInfo googleInfo = JsonConvert.DeserializeObject<GoogleUserInfo> (body);
				username = googleInfo.given_name;
				lastname = googleInfo.family_name;
				var phone = googleInfo.phone;
				email =  googleInfo.email;
				// The activity stays open until the social sign-in succeeds, so the dialogs below
				// show on it.





				try {
					
					// The device id is read from Settings.Secure.AndroidId only when the shared
					// value is still an empty string.
					if (SplashActivity.androidid == "") {
						SplashActivity.androidid = Android.Provider.Settings.Secure.GetString (Activity.ApplicationContext.ContentResolver, Android.Provider.Settings.Secure.AndroidId);
					}



					email_login = email;



					string answer = "";
					if (CrossConnectivity.Current.IsConnected) {
						// Both out arguments are the same message field, so it holds whichever
						// value authenticatesocial assigns last; that text is what the error
						// dialog shows.
						answer = SplashActivity.myServpref.authenticatesocial (email_login, username, lastname, SplashActivity.latitmain,
							SplashActivity.longitmain, SplashActivity.androidid, access_token, out message, out message);

					} else {
						Activity.RunOnUiThread (() => {
							new Android.App.AlertDialog.Builder (Activity)
								.SetMessage (GetString (Resource.String.error_internet))
								.Show ();
						});
						return;
					}





					// Unlike the password path, the server's own message is shown here, and
					// confirming only closes the dialog.
					if (answer == "ERROR") {
						Android.App.AlertDialog alertLogin = new Android.App.AlertDialog.Builder (view.Context).Create ();
						alertLogin.SetMessage (message);
						alertLogin.SetButton ("OK", (s, e) => {
						});
						alertLogin.Show ();
						alertLogin.GetButton ((int)DialogButtonType.Positive).SetBackgroundResource (Resource.Drawable.shape);
					} else {
						// Finish only schedules the close, so the statics below are still set and
						// the next screen is still started.
						this.Activity.Finish ();
						usertrust = true;
						loginflag = true;
						SplashActivity.email = email_login;


						if (SplashActivity.country == "Iran") {
							OfferListActivity.Sections [1] = "خروج";
						} else {
							OfferListActivity.Sections [1] = GetString (Resource.String.drawerexit);
						}


						SplashActivity.namelastname = username + " " + lastname;
						SplashActivity.firstname = username;
						SplashActivity.lastname = lastname;
						SplashActivity.phone = phone;
						OfferLists.resumeindex = 1;
						CategoryList.resumeindexcategory = 0;

						usertrust = true;


						// Unlike the password path, no Codetitle extra is forwarded here.
						// BarcodeActivity gets only Code and offerorcategory.
						if (text == "offerdetail" || text=="offerdetailmap" || text=="catagorylistfilter") {
							Activity.Finish ();
							var barcodeActivity = new Intent (this.Activity, typeof(BarcodeActivity));
							barcodeActivity.PutExtra ("Code", this.Activity.Intent.GetStringExtra ("Code"));
							barcodeActivity.PutExtra ("offerorcategory", this.Activity.Intent.GetStringExtra ("offerorcategory"));
							StartActivity (barcodeActivity);
						} else {
							OfferListActivity.offersfiltered = null;
							OfferListActivity.myoffer = null;

							if (text == "preference") {
								var preferencesActivity = new Intent (this.Activity, typeof(PreferencesActivity));
								// ClearTop reuses a PreferencesActivity already on the back stack
								// and closes the activities above it.
								preferencesActivity.AddFlags (ActivityFlags.ClearTop);
								GC.Collect ();
								StartActivity (preferencesActivity);


								Activity.FragmentManager.PopBackStackImmediate ();
								Activity.Finish ();
							}
							else if (text == "offerlistactivity") {
								Activity.Finish ();
							}
							 else
							{
							// Here, unlike the password path, every other origin also closes the
							// login screen.
							Activity.Finish ();
							}
						}
					}
				}catch(Exception)
				{
					ShowNoInternetAlert();
				}
			} else {
				Console.WriteLine ("exception");
			}
		}

		private async System.Threading.Tasks.Task<string> GetDataFromGoogle(string accessTokenValue)
		{
			// The token is passed in the query string of Google's v1 userinfo endpoint, whose
			// fields GoogleUserInfo mirrors.
			var uri = "https://www.googleapis.com/oauth2/v1/userinfo?access_token=" + accessTokenValue??"";

			WebClient client = new WebClient();
			try {
					var result = await client.DownloadStringTaskAsync(new Uri(uri));
					Console.WriteLine ("downloaded");
					return result;
				
				
			} catch {
				// Any failure, whether network, HTTP status or bad URI, is turned into the
				// sentinel string instead of an exception, and getInfo tests for it.
				return "Exception";
			} finally {
				// Runs on both the return and the failure path, so the WebClient is disposed after
				// every download.
				client.Dispose ();
				client = null;
			}



		}

		private void HandleGraphApiSample()
		{
			if (isLoggedIn)
			{
			}
		}



	}


}
