/*
 * Runs the support library toggle's own open and close handling, then passes each drawer change to
 * C# subscribers as an event carrying the drawer view.
 */
using System;
using Android.App;
using Android.Support.V4.Widget;
using Android.Views;

namespace VelreNex
{
	/// <summary>
	/// The offer list's drawer toggle: the support library's toggle, raising DrawerOpened and
	/// DrawerClosed when the drawer opens or closes.
	/// </summary>
	public class MyActionBarDrawerToggle : Android.Support.V4.App.ActionBarDrawerToggle
	{
		public event EventHandler<ActionBarDrawerEventArgs> DrawerClosed;
		public event EventHandler<ActionBarDrawerEventArgs> DrawerOpened;

		public MyActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
			: base(activity, drawerLayout, drawerImageRes, openDrawerContentDescRes, closeDrawerContentDescRes)
		{
		}

		public override void OnDrawerClosed(View drawerView)
		{
			// The base call comes first, so the toggle has finished its own update before any
			// subscriber runs.
			base.OnDrawerClosed(drawerView);
			// With no subscribers the event is null, so this check skips the raise.
			if (DrawerClosed != null)
				DrawerClosed(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
		}

		public override void OnDrawerOpened(View drawerView)
		{
			base.OnDrawerOpened(drawerView);
			if (DrawerOpened != null)
				DrawerOpened(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
		}
	}
}
