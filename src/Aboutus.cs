/*
 * Shows a fixed about screen. OnOptionsItemSelected closes the screen when the action bar home
 * button is pressed. AttachBaseContext wraps the context for the Calligraphy font library.
 * OnCreate sets the default font, centres the platform action bar title, inflates the layout and
 * fills its text views with set contact, version and permission text. The font configuration is
 * set before SetContentView inflates the layout, so the inflated views get that font.
 */
using Android.App;
using Android.Net;
using Android.Views;
using Android.Widget;
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Hardware;
using Java.IO;
using Android.Provider;
using System.Runtime;
using Android.Runtime;
using Android.Util;
using Android.Preferences;
using System.Linq;
using Newtonsoft.Json;
using Java.Text;
using Android.Database;
using Android.Text;
using Java.Lang.Reflect;
using Xamarin.Auth;
using UK.CO.Chrisjenx.Calligraphy;

namespace VelreNex
{
	[Activity (Label = "", Theme = "@style/MyTheme")]			
	public class Aboutus :Activity
	{
		public override bool OnOptionsItemSelected (
			Android.Views.IMenuItem item)
		{
			int id = item.ItemId;
			switch (id) {
			// Home is the id reported by the up/home button that OnCreate enables; any other item
			// goes to the base handler.
			case Android.Resource.Id.Home:
				GC.Collect ();
				// Finish closes this activity, and returning true marks the item as handled.
				this.Finish ();
				return true;
			default:
				return base.OnOptionsItemSelected (item);
			}
		}

		protected override void AttachBaseContext (Context @base)
		{

			// Wrapping the base context lets Calligraphy act on view inflation and apply the font
			// path configured in OnCreate.
			base.AttachBaseContext  (CalligraphyContextWrapper.Wrap (@base));
		}
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder ()
				.SetDefaultFontPath ("Fonts/B Traffic_YasDL.com_0.ttf")
				.SetFontAttrId (Resource.Attribute.fontPath) 
				.Build());
			// GetIdentifier returns 0 when the platform has no view with this id, so the centring
			// block is skipped rather than failing.
			int titleId = this.Resources.GetIdentifier("action_bar_title", "id", "android");
			if(titleId > 0) {
				var title = FindViewById<TextView>(titleId);
				var met = this.Resources.DisplayMetrics;
				// The cast assumes the title sits in a LinearLayout. Stretching it to the full
				// display width lets the centre gravity centre the text across the whole bar, not
				// only within its own width.
				var lp = (LinearLayout.LayoutParams)title.LayoutParameters;
				lp.Gravity = GravityFlags.CenterHorizontal;
				lp.Width = met.WidthPixels;
				title.LayoutParameters = lp;
				title.Gravity = GravityFlags.Center;
			}
			ActionBar.Title ="در باره ما";
			SetContentView (Resource.Layout.Aboutus); 

			ActionBar.SetHomeButtonEnabled (true);
			ActionBar.SetDisplayHomeAsUpEnabled(true);
			ActionBar.SetDisplayShowHomeEnabled (true);

			// A transparent resource as the icon keeps the home area with no visible app icon.
			ActionBar.SetIcon(Android.Resource.Color.Transparent);

			// These lookups work only after SetContentView. Each one returns null if the layout
			// has no view with that id.
			TextView textView31 = FindViewById<TextView> (Resource.Id.textView31);
			var textview21=FindViewById<TextView> (Resource.Id.textView21);
			var textview22= FindViewById<TextView> (Resource.Id.textView22);
			var textview23= FindViewById<TextView> (Resource.Id.textView23);
			var textview24 = FindViewById<TextView> (Resource.Id.textView24);
			var textview26 = FindViewById<TextView> (Resource.Id.textView26);
			textview21.Text = "شرکت نمونه همکار تجاری 'ExampleVendor' در ایران، ";
			textview21.Text +="میدان نمونه - بلوار نمونه - کوچه ";
			textview21.Text +="نمونه - پلاک ۱ - طبقه اول تلفن :";
			textview22.Text = "+982100000000";
			textview23.Text = "http://partner.example";
			// textView24 and textView31 are appended to with +=, so any text the layout already
			// gives them is kept. The other views are overwritten with =.
			textview24.Text += "http://product.example";
			textView31.Text+= "VelreNex all right reserved by Example Corp S.L.\n";
			textView31.Text 	+= "Current Version: 37(1.3.7) \n";
			textView31.Text 	+= "Requires Android: 2.3.3 and up \n";
			// Builds the permission list as group headings, each followed by indented lines that
			// start with a bullet and a tab.
			textview26.Text = "Identity\n";
			textview26.Text += "     •\tfind accounts on the device\n";
			textview26.Text += "Contacts \n";
			textview26.Text += "     •\tfind accounts on the device \n";
			textview26.Text += "Location \n";
			textview26.Text += "     •\tapproximate location (network-based) \n";
			textview26.Text += "     •\tprecise location (GPS and network-based) \n";
			textview26.Text += "Photos/Media/Files \n";
			textview26.Text += "     •\tmodify or delete the contents of your USB storage \n";
			textview26.Text += "     •\tread the contents of your USB storage \n";
			textview26.Text += "Storage  \n";
			textview26.Text += "     •\tmodify or delete the contents of your USB storage \n";
			textview26.Text += "     •\tread the contents of your USB storage \n";
			textview26.Text += "Wi-Fi connection information   \n";
			textview26.Text += "     •\tview Wi-Fi connections \n";
			textview26.Text += "Other  \n";
			textview26.Text += "     •\treceive data from Internet \n";
			textview26.Text += "     •\tprevent device from sleeping \n";
			textview26.Text += "     •\tfull network access \n";
			textview26.Text += "     •\tview network connections \n";
			textview26.Text += "     •\tread Google service configuration \n";
		}
	}
}
