using Android.App;
using Android.Content;
using Android.OS;

namespace VelreNex
{
	/// <summary>
	/// Started by SplashActivity once the location is known; a plain started service.
	/// </summary>
	[Service]
	public class Service1 : Service
	{
		public override IBinder OnBind(Intent intent)
		{
			return null;
		}
	}
}
