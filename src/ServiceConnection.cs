using Android.App;
using Android.Content;
using Android.OS;

namespace VelreNex
{
	/// <summary>
	/// A connection to a bound service of type T (GcmService keeps one for Service2).
	/// </summary>
	public class ServiceConnection<T> : Java.Lang.Object, IServiceConnection where T : Service
	{
		public void OnServiceConnected(ComponentName name, IBinder service)
		{
		}

		public void OnServiceDisconnected(ComponentName name)
		{
		}
	}
}
