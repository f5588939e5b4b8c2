/*
 * Runs the main offer screen: an activity with a navigation drawer, a search box in the action bar
 * and four tabs whose fragments live in a ViewPager, plus a map info-window adapter. The nested
 * TabsAdapter keeps the selected tab and the pager position in step. The activity refreshes a tab
 * by detaching and re-attaching its fragment, which it finds by the pager's fragment tag. Data
 * passes through public static fields: search results go into offersnearby, flags on
 * BarcodeActivity are checked on resume, and the marker adapter reads offers to build its popup.
 * OnCreate must run first, since it creates the drawer toggle, tab host and adapter that the other
 * handlers use.
 */
using System;
using System.Net;
using System.Web.Services.Protocols;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;
using Android.Widget;

using Plugin.Connectivity;
using UK.CO.Chrisjenx.Calligraphy;



namespace VelreNex
{
	/// <summary>
	/// Listing Orientation and ScreenSize in ConfigurationChanges means a rotation calls
	/// OnConfigurationChanged instead of recreating the activity, so the views, tabs and drawer
	/// built in OnCreate are kept.
	/// </summary>
	[Activity(Label = "", Theme = "@style/MyThemenoAnimTheme", ConfigurationChanges = (Android.Content.PM.ConfigChanges.Orientation |Android.Content.PM.ConfigChanges.ScreenSize))]
	public class OfferListActivity : Android.Support.V4.App.FragmentActivity, SearchView.IOnQueryTextListener, SearchView.IOnSuggestionListener
	{
		/// <summary>
		/// Read by CustomMarkerPopupAdapter.GetInfoContents to find the offer behind a tapped map
		/// marker.
		/// </summary>
		public static MyWebService.offervar[] offers;
		/// <summary>
		/// Set by OnQueryTextSubmit from the search service. OnQueryTextChange sets it to null when
		/// the query is cleared.
		/// </summary>
		public static MyWebService.offervar[] offersnearby;
		/// <summary>
		/// OnResume sets this to null after a barcode flag is seen, before it rebuilds the tab 0
		/// fragment.
		/// </summary>
		public static MyWebService.offervarR[] myoffer;
		public static MyWebService.offervar[] offersfiltered;
		public static string querystring; 
		public static string distancefromseek;
		private MyActionBarDrawerToggle drawerToggle;
		public static ListView drawerListView;
		private DrawerLayout drawerLayout;

		/// <summary>
		/// Labels for the five drawer rows. Each index matches a case in ListItemClicked, and
		/// OnCreate and the logout path fill them in.
		/// </summary>
		public static string[] Sections = new string[] { "", "", "", "", "" };
		string exit_yes;
		string  exit_no;

		private TabHost tabHost;
		private ViewPager viewPager;
		private TabsAdapter tabsAdapter;


		/// <summary>
		/// Set to this in OnCreate. OnResume reaches the fragment manager through it.
		/// </summary>
		public static FragmentActivity act;
		public static bool buttonsearchmapset = false;
		public static bool backgroundhomeflag=false;
		public static MyWebService.offervar[] offerfordisplay;


		/// <summary>
		/// Wraps the base context with Calligraphy so that views inflated later can use the font
		/// set by CalligraphyConfig in OnCreate.
		/// </summary>
		protected override void AttachBaseContext(Context @base)
		{
			base.AttachBaseContext(UK.CO.Chrisjenx.Calligraphy.CalligraphyContextWrapper.Wrap(@base));
		}

		protected override void OnPostCreate(Bundle savedInstanceState)
		{
			base.OnPostCreate(savedInstanceState);
			// Needs drawerToggle, which OnCreate creates, so this is only valid after OnCreate has
			// run.
			drawerToggle.SyncState(); 
		}

		public void OnStopTrackingTouch(SeekBar seekBar)
		{

		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			
				// drawerLayout comes from OnCreate, so the menu can only be built after
				// SetContentView.
				bool drawerOpen = drawerLayout.IsDrawerOpen((int)GravityFlags.Left);

				this.MenuInflater.Inflate(Resource.Menu.main, menu);

				SearchView searchView = (SearchView)menu.FindItem(Resource.Id.action_search).ActionView;

				// The SearchView's own magnifier button has no app resource id, so its id is
				// looked up by the framework name "android:id/search_button" and the icon is
				// replaced.
				int id = Resources.GetIdentifier("android:id/search_button", null, null);
				ImageView btn = (ImageView)searchView.FindViewById(id);
				btn.SetImageResource(Resource.Drawable.iconecomres);
				searchView.SetQueryHint("ورزش,کامپیوتر,...");
				searchView.SetOnQueryTextListener(this);
				searchView.SetOnSuggestionListener(this);

			return true;
		}

		/// <summary>
		/// Only an emptied query does anything here. It resets the search state and rebuilds the
		/// tab 3 fragment, so that fragment reloads without the old results.
		/// </summary>
		public bool OnQueryTextChange(string newText)
		{
			if (newText == "")
			{
				 
				OfferListActivity.querystring = "";
				MyWebService.geo geo = new MyWebService.geo();
				MyWebService.filter filter1 = new MyWebService.filter();


				if (SplashActivity.lang == "1" || SplashActivity.lang == "6")
				{
					geo.latit = SplashActivity.latitmain;
					geo.longit = SplashActivity.longitmain;
				}
				else
				{
					// For language codes other than "1" and "6", a decimal comma in the stored
					// coordinates becomes a dot, e.g. "35,7" becomes "35.7".
					geo.latit = SplashActivity.latitmain.Replace(',','.');
					geo.longit = SplashActivity.longitmain.Replace(',','.');
				}

				filter1.name = OfferListActivity.querystring;

				filter1.industry = "";

				// OfferLists reads resumeindex. Both this and the null offersnearby take effect
				// when the fragment is rebuilt below.
				OfferLists.resumeindex = 0;
				OfferListActivity.offersnearby = null;

				Android.Support.V4.App.Fragment offerlistrecent = null;

				// "android:switcher:<pager id>:<position>" is the tag FragmentPagerAdapter gives
				// its fragments, so position 3 is the fourth tab added in OnCreate.
				offerlistrecent = SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":3");
				// Detaching and then re-attaching in one transaction destroys and recreates the
				// fragment's view, so it reads the static fields again.
				SupportFragmentManager.BeginTransaction().Detach(offerlistrecent).Attach(offerlistrecent).Commit();

			}

			return true;
		}

		/// <summary>
		/// Returning false lets the SearchView handle suggestion selection itself.
		/// </summary>
		public bool OnSuggestionSelect(int position)
		{			
			return false;
		}

		public bool OnSuggestionClick(int position)
		{


			return true;
		}



		/// <summary>
		/// The query goes to the service as the filter name, with an empty industry. The tab 3
		/// fragment is then rebuilt whatever the outcome, and an empty result opens a dialog. The
		/// method always returns true, telling the SearchView the submit was handled.
		/// </summary>
		public bool OnQueryTextSubmit(string query)
		{

			try
			{
				 
				MyWebService.geo geo = new MyWebService.geo();
				MyWebService.filter filter1 = new MyWebService.filter();

				// Only language "1" keeps the coordinates as stored. Every other code swaps a
				// decimal comma for a dot.
				if (SplashActivity.lang == "1")
				{
					geo.latit = SplashActivity.latitmain;
					geo.longit = SplashActivity.longitmain;
				}
				else
				{
					geo.latit = SplashActivity.latitmain.Replace(',', '.');
					geo.longit = SplashActivity.longitmain.Replace(',', '.');
				}

				OfferListActivity.querystring = query;

				filter1.name = OfferListActivity.querystring;

				filter1.industry = "";


				if (CrossConnectivity.Current.IsConnected)
				{
					try
					{						
							
							// Search results replace offersnearby, which the tab-3 fragment reads
							// when it is rebuilt below. A failed call leaves the previous value in
							// place and says so.
							OfferListActivity.offersnearby = SplashActivity.myServpref.offermethodnotificationR("", geo, filter1, "100", SplashActivity.androidid,SplashActivity.email);										
					}
					catch
					{
						new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.connectionprob)).Show();
					}	
				}
				else
				{
					// With no connection, no request is made, offersnearby keeps its earlier
					// value, and the rebuild below shows that earlier data.
					this.RunOnUiThread(() =>
					{
						new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.connectionprob)).Show();
					});
				}

			Android.Support.V4.App.Fragment offerlistrecent = null;
			offerlistrecent = SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":3");
			SupportFragmentManager.BeginTransaction().Detach(offerlistrecent).Attach(offerlistrecent).Commit();

			// If offersnearby is null at this point, reading Length throws and the outer catch
			// ends the method without any dialog.
			if (OfferListActivity.offersnearby.Length == 0)
			{
				string strok = "";
				Android.App.AlertDialog.Builder alert1 = new Android.App.AlertDialog.Builder(this);
				Android.App.AlertDialog ad = alert1.Create();

				ad.SetMessage("با عرض پوزش، جستجوی شما ،هیچ پیشنهادی را پیدا نکرد");
				strok = "برگشت";

				// The dialog has a single button, which only dismisses it.
				ad.SetButton(strok, delegate
				{
					
					System.GC.Collect();
					
					ad.Dismiss();
				});
				ad.Show();
				// GetButton returns the dialog's buttons only after Show, so the background is set
				// after that call.
				ad.GetButton((int)Android.Content.DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.roundededitbox);
			}

			}
			catch (Exception er)
			{

			}
					return true;
				

		}


		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// The drawer toggle handles the home/drawer icon first. When it consumes the item,
			// nothing else runs.
			if (drawerToggle.OnOptionsItemSelected(item))
			{
				return true;
			}


			// The menu item is recognised by its title text, the same string used as the label of
			// tab 1 in OnCreate.
			if (item.TitleFormatted.ToString() == "علاقه مندی ها")
			{
					tabHost.CurrentTab = 3;
					Intent intent1 = new Intent(this, typeof(PreferencesActivity));
					// Other screens can read backgroundhomeflag to see that this activity started
					// them.
					backgroundhomeflag=true;
					this.StartActivity(intent1);
				
			}

			return base.OnOptionsItemSelected(item);
		}

		void AddActionBarFlag(ActionBarDisplayOptions flag)
		{
			// XOR flips the flag's bit in the current options, and the mask limits the change to
			// that bit. If ShowCustom is clear, it becomes set. If it is already set, it becomes
			// clear.
			ActionBarDisplayOptions opts = ActionBar.DisplayOptions ^ flag;
			ActionBar.SetDisplayOptions(opts, flag);
		}

		/// <summary>
		/// Replaces the default back action with a yes/no dialog. Only the positive button finishes
		/// the activity.
		/// </summary>
		public override void OnBackPressed()
		{
			AlertDialog.Builder alert1 = new AlertDialog.Builder(this);
			Android.App.AlertDialog ad = alert1.Create();

			ad.SetMessage("آیا می خواهید خارج شوید؟");
			exit_yes = "بله";
			exit_no = "خیر";

			ad.SetButton(exit_yes, delegate
			{
				System.GC.Collect();
			
				ad.Dismiss();
				this.Finish();

			});
			ad.SetButton2(exit_no, delegate
			{
			
				ad.Dismiss();
				
			});
			ad.Show();
			// Both buttons are styled after Show, because the dialog creates them then.
			ad.GetButton((int)Android.Content.DialogButtonType.Negative).SetBackgroundResource(Resource.Drawable.roundededitbox);
			ad.GetButton((int)Android.Content.DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.roundededitbox);

		}
			public override void OnConfigurationChanged(Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);		
			System.GC.Collect();
		}

		/// <summary>
		/// position is the drawer row index, matching Sections: 0 user info, 1 login/logout, 2
		/// categories/preferences, 3 help page, 4 about.
		/// </summary>
		private void ListItemClicked(int position)
		{
			switch (position)
			{
				case 0:
					{
					View dialogview = LayoutInflater.From(this).Inflate(Resource.Layout.custom_dialog_userinfo, null);
					AlertDialog dialog = new AlertDialog.Builder(new ContextThemeWrapper(this, Resource.Style.CustomAlertDialogStyle)).Create();

						TextView namelastname = dialogview.FindViewById<TextView>(Resource.Id.display_namelastname);
						TextView emailid = dialogview.FindViewById<TextView>(Resource.Id.display_emailid);

						namelastname.Text = SplashActivity.namelastname;
						emailid.Text = SplashActivity.email;
						dialog.SetView(dialogview);

					dialog.SetButton(GetString(Resource.String.okprofile), delegate
						{
							
						});


					dialog.SetButton2(GetString(Resource.String.changeprofile), delegate
					{

						
						
						Intent intent41 = new Intent(this, typeof(EditInfActivity));
						
						this.StartActivity(intent41);

					});
						dialog.Show();
						dialog.GetButton((int)Android.Content.DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.roundededitbox);
						Android.Widget.Button cancel = dialog.GetButton((int)Android.Content.DialogButtonType.Negative);
					cancel.SetBackgroundResource(Resource.Drawable.roundededitbox);
						

						// The change-profile button is usable only when an email is stored.
						// Without one there is no profile to edit.
						if (SplashActivity.email == null || SplashActivity.email=="")
						{
							cancel.Enabled = false;
						}
						else
						{
							cancel.Enabled = true;
						}

						drawerLayout.CloseDrawers();

					}
					break;
				case 1:
					{
						
						drawerLayout.CloseDrawers();
					 
						// A non-null email counts as signed in, so this branch logs out. A null
						// email opens the login screen instead.
						if (SplashActivity.email != null)
						{
						try
						{                      

							Sections[1] = "ورود";
							SplashActivity.namelastname = "شما وارد حساب کاربری خود نشده اید.";
							// A new adapter is set so that the drawer shows the changed
							// Sections[1] label at once.
							drawerListView.Adapter = new ArrayAdapter<string>(this, Resource.Layout.drawerlistitem, Sections);

							if (CrossConnectivity.Current.IsConnected)
							{									
									tabHost.CurrentTab = 3;

									try
									{

										// The server logout runs only when connected, and any
										// error from it is ignored. The local sign-out below runs
										// either way.
										SplashActivity.myServpref.logout(SplashActivity.androidid);

									}
									catch
									{
										
									}

							}
							else
							{
								RunOnUiThread(() =>
								{
									new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.connectionprob)).Show();
								});
							}

						Login.usertrust = false;
						Signin.usertrust = false;
						
						SplashActivity.email = null;
						Android.Support.V4.App.Fragment offerlist = null;

						// Tabs 2 and 3 are rebuilt so they reload without the user's session. A
						// null result means the pager has not created that fragment yet, so there
						// is nothing to refresh.
						offerlist = SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":2");
						if (offerlist!=null)
						{
							
							Android.Support.V4.App.FragmentTransaction fragTransaction = SupportFragmentManager.BeginTransaction();
							fragTransaction.Detach(offerlist);
							fragTransaction.Attach(offerlist);
							fragTransaction.Commit();


						}

						offerlist = null;

						offerlist = SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":3");

						if (offerlist != null)
						{

							Android.Support.V4.App.FragmentTransaction fragTransaction = SupportFragmentManager.BeginTransaction();
							fragTransaction.Detach(offerlist);
							fragTransaction.Attach(offerlist);
							fragTransaction.Commit();
						}
						

					}
					catch (Exception e)
					{

					}

				}
				else
				{
							tabHost.CurrentTab = 3;
							Intent intent1 = new Intent(this, typeof(MainActivityLogin));
							backgroundhomeflag = true;
							// The "whereback" extra tells the login screen where the request came
							// from.
							intent1.PutExtra("whereback","offerlistactivity");							
							this.StartActivity(intent1);
							
						}						

					}

					break;
				case 2:
					{

						drawerLayout.CloseDrawers();

						if (SplashActivity.email != null)
						{
							tabHost.CurrentTab = 3;
							Intent intent1 = new Intent(this, typeof(PreferencesActivity));
							backgroundhomeflag = true;
							this.StartActivity(intent1);


						}
						else
						{
							tabHost.CurrentTab = 3;
							Intent intent1 = new Intent(this, typeof(MainActivityLogin));
							backgroundhomeflag = true;
							intent1.PutExtra("whereback", "preference");
							this.StartActivity(intent1);
							// This static flag is set after StartActivity has been called. Once
							// this method returns, the started activity can read it.
							PreferencesActivity.flagpreference = true;
						}

                    }

					break;
				case 3:
					{
						drawerLayout.CloseDrawers();
						Intent intent = new Intent(Intent.ActionView);
						// The manual is opened as an HTML page under SplashActivity.urlpublic by
						// whatever app handles ACTION_VIEW for text/html.
						intent.SetDataAndType(Android.Net.Uri.Parse("" + SplashActivity.urlpublic + "manuals/html/seltavex User Manual.html"), "text/html");
						this.StartActivity(intent);

					}
					break;
				case 4:
					{
						drawerLayout.CloseDrawers();
						Intent intentn1 = new Intent(this, typeof(Aboutus));
						
						this.StartActivity(intentn1);
					}
					break;

			}

		}

		protected override void OnPause()
		{
			base.OnPause();
		}

		/// <summary>
		/// The order matters: the service client is configured, the custom action bar is attached,
		/// fonts are set before SetContentView inflates the layout, and then the drawer and tabs
		/// are wired to the inflated views.
		/// </summary>
		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SplashActivity.myServpref.Url = SplashActivity.urlwebservice;
			// The web service Timeout is in milliseconds, so calls give up after 20 seconds.
			SplashActivity.myServpref.Timeout = 20000;
			 

			View abView = LayoutInflater.Inflate(Resource.Layout.my_action_bar_main_offerlist, null);

			ActionBar.SetDisplayShowTitleEnabled(true);

			ActionBar.SetCustomView(abView,
													new Android.App.ActionBar.LayoutParams(
														ViewGroup.LayoutParams.WrapContent,
														ViewGroup.LayoutParams.WrapContent));

			AddActionBarFlag(ActionBarDisplayOptions.ShowCustom);
			CategoryList.resumeindexcategory = 0;

			// This config must be in place before SetContentView, or the views inflated there
			// would not get the default font.
			CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder()
			.SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf")
			.SetFontAttrId(Resource.Attribute.fontPath)
			.Build());

			SetContentView(Resource.Layout.offerlist);					


			drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawerLayout);
			drawerListView = FindViewById<ListView>(Resource.Id.left_drawer);
			// The drawer's row index goes straight to ListItemClicked.
			drawerListView.ItemClick += (sender, args) => ListItemClicked(args.Position);
			LayoutInflater inflater = LayoutInflater.FromContext(this);
			drawerListView.Adapter = new ArrayAdapter<string>(this, Resource.Layout.drawerlistitem, Sections);

			drawerToggle = new MyActionBarDrawerToggle(
				this,												//Host Activity
				drawerLayout,                   //DrawerLayout
				Resource.Drawable.ic_drawer_light,      //nav drawer icon to replace 'Up' caret
				Resource.String.drawer_open,    //"open drawer" description
				Resource.String.drawer_close    //"close drawer" description
				);

			// Opening or closing the drawer invalidates the options menu, so OnCreateOptionsMenu
			// runs again.
			drawerToggle.DrawerClosed += delegate
				{
					InvalidateOptionsMenu();
				};

			drawerToggle.DrawerOpened += delegate { InvalidateOptionsMenu(); };

			ActionBar.SetIcon(Android.Resource.Color.Transparent);
			ActionBar.SetDisplayHomeAsUpEnabled(true);
			ActionBar.SetDisplayUseLogoEnabled(false);
			ActionBar.SetHomeButtonEnabled(true);

			tabHost = FindViewById<TabHost>(Android.Resource.Id.TabHost);
			tabHost.Setup();
			viewPager = FindViewById<ViewPager>(Resource.Id.pager);			
			// The adapter's constructor makes itself the pager's adapter and registers the tab and
			// page listeners, so this must come before any AddTab call.
			tabsAdapter = new TabsAdapter(this, tabHost, viewPager);

			act = this;

			View tab0 = inflater.Inflate(Resource.Layout.mytablayout, tabHost.TabWidget, false);
			TextView textView0 = (TextView)tab0.FindViewById(Android.Resource.Id.Title);						

			View tab1 = inflater.Inflate(Resource.Layout.mytablayout, tabHost.TabWidget, false);
			TextView textView1 = (TextView)tab1.FindViewById(Android.Resource.Id.Title);

			View tab2 = inflater.Inflate(Resource.Layout.mytablayout, tabHost.TabWidget, false);
			TextView textView2 = (TextView)tab2.FindViewById(Android.Resource.Id.Title);

			View tab3 = inflater.Inflate(Resource.Layout.mytablayout, tabHost.TabWidget, false);
			TextView textView3 = (TextView)tab3.FindViewById(Android.Resource.Id.Title);

			textView0.SetText("دریافت ها", TextView.BufferType.Normal);
			textView1.SetText("علاقه مندی ها", TextView.BufferType.Normal);
			textView2.SetText("نقشه", TextView.BufferType.Normal);
			textView3.SetText("اطراف من", TextView.BufferType.Normal);

			// Tabs are added in order, so the tag "contacts" is pager position 0 and "contacts3"
			// is position 3. The fragment-tag lookups elsewhere depend on these positions.
			tabsAdapter.AddTab(tabHost.NewTabSpec("contacts").SetIndicator(tab0),
				Java.Lang.Class.FromType(typeof(MyOfferList)), null);
			tabsAdapter.AddTab(tabHost.NewTabSpec("contacts1").SetIndicator(tab1),
				Java.Lang.Class.FromType(typeof(CategoryList)), null);
			tabsAdapter.AddTab(tabHost.NewTabSpec("contacts2").SetIndicator(tab2),
				Java.Lang.Class.FromType(typeof(ProdutosTab)), null);
			tabsAdapter.AddTab(tabHost.NewTabSpec("contacts3").SetIndicator(tab3),
				Java.Lang.Class.FromType(typeof(OfferLists)), null);

			// The tab saved in OnSaveInstanceState is restored here, and then the next statement
			// makes tab 3 current in every case.
			if (savedInstanceState != null)
			{
				tabHost.SetCurrentTabByTag(savedInstanceState.GetString("tab"));
			}
			
			tabHost.CurrentTab = 3;			


			
			// checkrecovery is shown once and then cleared, so the update message appears a single
			// time.
			if (SplashActivity.checkrecovery)
			{
				this.RunOnUiThread(() =>
				{
					new Android.App.AlertDialog.Builder(this).SetMessage(GetString(Resource.String.updateproblem)).Show();
				});
				SplashActivity.checkrecovery = false;
			}

			Sections[0] = "اطلاعات کاربر";			

			// Sections[1] reads as login when no email is stored and as logout otherwise. OnResume
			// puts these labels into the drawer.
			if (SplashActivity.email==null)
			{
				Sections[1] = "ورود";
			}
			else
			{
				Sections[1] = "خروج";
			}
			Sections[2] = "دسته بندی ها";
			Sections[3] = "راهنما";
			Sections[4] = "درباره ما";


		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			outState.PutString("tab", tabHost.CurrentTabTag);
		}

		protected override void OnStart()
		{
			base.OnStart();

		}

		protected override void OnResume()
		{
			base.OnResume();

			// The drawer adapter is rebuilt from Sections on each resume, so label changes made
			// while away, such as login state, appear.
			drawerListView.Adapter = new ArrayAdapter<string>(this, Resource.Layout.drawerlistitem, Sections);

			// Both barcode flags lead to the same refresh: clear the flag and myoffer, set
			// resumeindex to 1, rebuild the tab 0 fragment if it exists, and switch to tab 0.
			if (BarcodeActivity.barcodeflagremove)
			{

				BarcodeActivity.barcodeflagremove = false;
				OfferLists.resumeindex = 1;
				OfferListActivity.myoffer = null;

				Android.Support.V4.App.Fragment myofferlist = OfferListActivity.act.SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":" + 0);

				if (myofferlist != null)
				{

					OfferListActivity.act.SupportFragmentManager.BeginTransaction().Detach(myofferlist).Attach(myofferlist).Commit();
				}

				tabHost.CurrentTab = 0;

			}

			if (BarcodeActivity.barcodeflag)
			{

				BarcodeActivity.barcodeflag = false;
				OfferLists.resumeindex = 1;
				OfferListActivity.myoffer = null;

				Android.Support.V4.App.Fragment myofferlist = OfferListActivity.act.SupportFragmentManager.FindFragmentByTag("android:switcher:" + Resource.Id.pager + ":" + 0);

				if (myofferlist != null)
				{

					OfferListActivity.act.SupportFragmentManager.BeginTransaction().Detach(myofferlist).Attach(myofferlist).Commit();
				}
				
				tabHost.CurrentTab = 0;

			}

		}

		/// <summary>
		/// Keeps a TabHost and a ViewPager in step. Each tab owns one page. The TabHost shows only
		/// the indicators, and the page fragments are built on demand from the class and args saved
		/// with each tab.
		/// </summary>
		protected class TabsAdapter : FragmentPagerAdapter, TabHost.IOnTabChangeListener, ViewPager.IOnPageChangeListener
		{
			private System.Collections.Generic.List<TabInfo> _tabs = new System.Collections.Generic.List<TabInfo>();
			private Context _context;
			private TabHost _tabHost;
			private ViewPager _viewPager;

			public TabsAdapter(FragmentActivity activity, TabHost tabHost, ViewPager pager)
				: base(activity.SupportFragmentManager)
			{
				_context = activity;
				_tabHost = tabHost;
				_viewPager = pager;
				_tabHost.SetOnTabChangedListener(this);
				_viewPager.Adapter = this;
				_viewPager.SetOnPageChangeListener(this);
			}

			public void AddTab(TabHost.TabSpec tabSpec, Java.Lang.Class clss, Bundle args)
			{
				// TabHost needs content for every tab, so an empty view is given. The real page is
				// shown by the ViewPager.
				tabSpec.SetContent(new DummyTabFactory(_context));
				var info = new TabInfo(tabSpec.Tag, clss, args);
				_tabs.Add(info);
				_tabHost.AddTab(tabSpec);
				// Tells the pager that Count has grown, so the new page becomes reachable.
				NotifyDataSetChanged();
			}

			public override int Count
			{
				get { return _tabs.Count; }
			}

			public override Android.Support.V4.App.Fragment GetItem(int position)
			{
				var info = _tabs[position];
				// FragmentPagerAdapter calls GetItem only when no fragment with the position's tag
				// exists yet. After that the existing fragment is reused and refreshed by
				// detach/attach.
				return Android.Support.V4.App.Fragment.Instantiate(_context, info.clss.Name, info.args);
			}

			/// <summary>
			/// A tab change moves the pager to the same index. The two match because tabs and pages
			/// are added together in AddTab.
			/// </summary>
			public void OnTabChanged(string tabId)
			{

				int position = _tabHost.CurrentTab;

				_viewPager.CurrentItem = position;
			}

			public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
			{

			}

			/// <summary>
			/// A swipe selects the matching tab, which fires OnTabChanged, and that sets the pager
			/// to the position it already has.
			/// </summary>
			public void OnPageSelected(int position)
			{
				// When TabHost changes the current tab it also puts focus on it
				// when not in touch mode; block descendant focus meanwhile so the
				// ViewPager keeps its focus.
				TabWidget widget = _tabHost.TabWidget;
				DescendantFocusability oldFocusability = widget.DescendantFocusability;
				widget.DescendantFocusability = DescendantFocusability.BlockDescendants;
				_tabHost.CurrentTab = position;
				widget.DescendantFocusability = oldFocusability;

			}

			public void OnPageScrollStateChanged(int state)
			{


			}

			public class TabInfo
			{
				public string tag;
				public Java.Lang.Class clss;
				public Bundle args;
				public Android.Support.V4.App.Fragment fragment { get; set; }

				public TabInfo(string _tag, Java.Lang.Class _class, Bundle _args)
				{
					tag = _tag;
					clss = _class;
					args = _args;
				}
			}

			public class DummyTabFactory : Java.Lang.Object, TabHost.ITabContentFactory
			{
				private Context _context;

				public DummyTabFactory(Context context)
				{
					_context = context;
				}

				public View CreateTabContent(string tag)
				{
					// A blank view with a minimum size of zero takes no room under the tab strip.
					var v = new View(_context);
					v.SetMinimumWidth(0);
					v.SetMinimumHeight(0);
					return v;
				}
			}
		}

		/// <summary>
		/// Adapts a C# Action to the Java global-layout callback. The action runs on each layout
		/// pass the listener is registered for.
		/// </summary>
		private class GlobalLayoutListener : Java.Lang.Object, ViewTreeObserver.IOnGlobalLayoutListener
		{
			private Action on_global_layout;

			public GlobalLayoutListener(Action onGlobalLayout)
			{
				on_global_layout = onGlobalLayout;
			}

			public void OnGlobalLayout()
			{
				on_global_layout();
			}
		}


		public struct industrydata
		{
			public string[] industry_id;
			public string[] industry;
			public string[] parent;
		}
	}

	/// <summary>
	/// Builds the content of a Google Maps info window for a marker. It matches the marker's
	/// snippet against the displays of the offers in OfferListActivity.offers and downloads a
	/// thumbnail for the first match.
	/// </summary>
	public class CustomMarkerPopupAdapter : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
	{
		private readonly View mContents;
		LayoutInflater _layoutInflater;
		View customPopup;

		string num_display_farsi;

		public CustomMarkerPopupAdapter(LayoutInflater inflater)
		{
			_layoutInflater = inflater;
		}

		#region IInfoWindowAdapter implementation

		/// <summary>
		/// With a null window, the map keeps its default frame and calls GetInfoContents for the
		/// inside.
		/// </summary>
		public View GetInfoWindow(Marker marker)
		{
			// Return null here, so that GetInfoContents() is called
			// next.
			return null;
		}

		/// <summary>
		/// Finds the first display whose num_display, after HTML is reduced to plain text, equals
		/// marker.Snippet, and downloads that offer's image on the calling thread. If there is no
		/// match, the bitmap stays null and the image view shows nothing.
		/// </summary>
		public View GetInfoContents(Marker marker)
		{

			try
			{

				customPopup = _layoutInflater.Inflate(Resource.Layout.custom_info_contents, null);

				ImageView image = customPopup.FindViewById<ImageView>(Resource.Id.display_thumbnail);

				Bitmap image_bit = null;
				bool findimg = false;

				foreach (MyWebService.offervar offer in OfferListActivity.offers)
				{
					// The inner loop breaks after a found image, and this check then stops the
					// outer loop too.
					if (findimg == true)
					{
						break;
					}
					foreach (MyWebService.displayit disp in offer.displays)
					{
						num_display_farsi = Android.Text.Html.FromHtml(disp.num_display).ToString();
						if (num_display_farsi == marker.Snippet)
						{

							using (WebClient webClient = new WebClient())
							{
								string logoname;
								byte[] fileBytes;

								// A positive logo id fetches that media item through the image
								// module at 100x70. Otherwise the offer's main image is fetched at
								// 100x70 at most. Convert.ToInt32 throws on a non-numeric logo,
								// which leads to the catch block.
								if (System.Convert.ToInt32(disp.logo) > 0)
								{

									// Substring(5) drops the first five characters of offer.client
									// before they are used as a path segment.
									logoname = SplashActivity.urlclients + offer.client.Substring(5) + "/index.php?p=module&mod=image&q=Exec&method=GetResource&mediaid=" + disp.logo + "&width=100&height=70&dynamic=true";

									fileBytes = webClient.DownloadData(logoname);

									// An empty download moves on to the next display of the same
									// offer, which can still match the snippet.
									if (fileBytes == null || fileBytes.Length == 0)
									{
										continue;
									}
									image_bit = Android.Graphics.BitmapFactory.DecodeByteArray(fileBytes, 0, fileBytes.Length);
									findimg = true;
									break;
								}
								else
								{
									byte[] fileBytes1 = webClient.DownloadData(SplashActivity.urlclients + offer.client.Substring(5) + "/viewimage.php?maxwidth=100&maxheight=70&image=xibo_library/" + offer.client.Substring(5) + "/" + offer.mainimage);

									if (fileBytes1 == null || fileBytes1.Length == 0)
									{
										continue;
									}
									image_bit = Android.Graphics.BitmapFactory.DecodeByteArray(fileBytes1, 0, fileBytes1.Length);
									findimg = true;
									break;
								}
							}
						}
					}
				}

				image.SetImageBitmap(image_bit);

				TextView storename = customPopup.FindViewById<TextView>(Resource.Id.display_stores);
				TextView offername = customPopup.FindViewById<TextView>(Resource.Id.display_offers);

				if (storename != null)
				{
					// The snippet and title fill the text whether or not an image was found.
					storename.Text = marker.Snippet;
					offername.Text = marker.Title;
				}

			}
			catch (Exception e)
			{
				// The picture failed; the popup still names the outlet.
				TextView storename = customPopup?.FindViewById<TextView>(Resource.Id.display_stores);
				// customPopup is null here if the inflation itself failed. In that case the method
				// returns null and the map shows no contents.
				if (storename != null)
				{
					storename.Text = marker.Snippet;
					customPopup.FindViewById<TextView>(Resource.Id.display_offers).Text = marker.Title;
				}
			}
			return customPopup;
		}
		#endregion
	}
}
