/*
 * Holds one offer's details as plain string properties, with no parsing or validation, so values
 * such as discountamount and enddate stay text that callers must convert themselves.
 */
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
	/// <summary>
	/// Every property starts as null until it is set, and no constructor enforces that any of them
	/// are filled.
	/// </summary>
	public class itemstypeR {
		public string name { get; set; }
		public string redeem{ get; set;}
		public string numclaim{ get; set;}
		public string description{ get; set;}
		public string discountamount{ get; set;}
		public string type{ get; set;}
		public string mainmage{ get; set;}
		public string path{ get; set;}
		public string enddate{ get; set;}											
	}
}
