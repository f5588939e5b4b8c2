/*
 * Fetches business categories from the web service through SplashActivity.myServpref and exposes
 * the top-level ones to a list view. The constructor does all the loading synchronously. When
 * connected, it splits three pipe-separated strings into parallel arrays and keeps only the rows
 * whose parent value is "0". On any failure it shows a dialog on the UI thread, and when offline
 * it shows a plain alert. GetView then writes each group's name into a recycled ListRow view.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Android.App;
using System.Xml.Serialization;
using Android.Webkit;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content.Res;
using Android.Support.V4.App;
using System.Net.NetworkInformation;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using System.Text;
using Android.Text;
using Android.Text.Style;
using Android.Media;
using Android.Gms.Maps.Model;
using Android.Support.V4.Widget;
using Java.Lang;
using Java.Util;
using Android.Runtime;
using Android.Views.InputMethods;
using Android.Widget;
using Gcm.Client;
using Android.Provider;

namespace VelreNex
{
	public class PreferenceAdapter :BaseAdapter
	{
		private Activity _activity; 

		public List<groups> items;


		public PreferenceAdapter(Activity activity):base()
		{
			_activity = activity;

			var industry_id = "";
			var industry = ""; //industries
			var in_parent = ""; //id industries

			if (Plugin.Connectivity.CrossConnectivity.Current.IsConnected) 
			{
				try
				{
					SplashActivity.myServpref.getindustry_lang1(SplashActivity.lang, out industry_id, out industry, out in_parent);
					// The three arrays are read by the same index, so a shorter industry_id or in_parent
					// throws IndexOutOfRangeException, which lands in the catch below.
					string[] industries = industry.Split('|');
					string[] in_parents = in_parent.Split('|');
					string[] industry_ids = industry_id.Split('|');


					items = new List<groups>();

					// Stops one short of the name count, so the last segment is never added; for
					// "Shoes|Food|" the split gives three pieces and only indices 0 and 1 are
					// read.
					for (int i = 0; i < (industries.Length-1); i++)
					{
						if (in_parents [i] == "0") 
						{
							items.Add (new groups {Name =  industries[i], id_in = industry_ids[i], in_parent = in_parents[i]});
						}
					}
				}
				catch 
				{
					_activity.RunOnUiThread (delegate {
						var diagnostics = new AlertDialog.Builder (_activity).Create();
						diagnostics.SetMessage(_activity.GetString(Resource.String.problemaccessthewebservice));
						diagnostics.SetButton(_activity.GetString(Resource.String.buttoncancel), (s, ev) =>  
							{
								var list = new Intent (_activity, typeof(ListBarcodeOffline));
								_activity.StartActivity(list);
								return;
							});
						diagnostics.Show();
						// Styled after Show because the dialog's buttons exist only once it is
						// shown; SetButton without a button type sets the positive button.
						diagnostics.GetButton((int)DialogButtonType.Positive).SetBackgroundResource(Resource.Drawable.buttonshapeRed);
					});
				}
			} 
			else
			{
				var alert = new AlertDialog.Builder(_activity); 
				alert.SetMessage(_activity.GetString(Resource.String.notconnectedtointernet));
				alert.Show ();
			}
		}

		public override int Count
		{
			// items stays null when offline or when loading failed, so the list shows no rows
			// instead of throwing.
			get { return items == null ? 0 : items.Count; }
		}

		public override Java.Lang.Object GetItem(int position)
		{
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			ViewHolder holder;

			var view = convertView;
			var item = items[position];          

			holder = null;
			// A recycled row carries its ViewHolder in Tag, which skips the inflate and
			// FindViewById calls for it.
			if (view != null)      
				holder = view.Tag as ViewHolder;

			if (holder == null)
			{
				holder = new ViewHolder ();

				view = _activity.LayoutInflater.Inflate (Resource.Layout.ListRow, null);
				holder.nameTextView = view.FindViewById <TextView>(Resource.Id.name);

				view.Tag = holder;
			}
			// Html.FromHtml turns markup and entities in the name into plain text.
			holder.nameTextView.Text = Html.FromHtml(item.Name).ToString();
			return view; 
		}

		public groups GetItemAtPosition(int position)
		{     
			return items[position];
		}

	}
	public class ViewHolder : Java.Lang.Object 
	{
		public TextView nameTextView { get; set; }

	}
	public class groups
	{
		public string Name { get; set; }
		public string id_in{ get; set; }
		public string in_parent{ get; set; }
	}
}
