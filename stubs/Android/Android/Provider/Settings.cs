// Stand-in for Android (Mono.Android): android.provider.Settings (screen actions, the device's Android id).
using System.Security.Cryptography;
using System.Text;

namespace Android.Provider
{
    public sealed class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
        public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";

        public sealed class Secure
        {
            public const string AndroidId = "android_id";

            public static string GetString(Android.Content.ContentResolver resolver, string name)
                => name == AndroidId ? DeviceId(0x41) : null;

            // 16 hex digits fixed for the device's data folder (so one folder is one device).
            internal static string DeviceId(byte salt)
            {
                var folder = System.IO.Path.GetFullPath(Android.Device.DeviceState.DataFolder).TrimEnd('/');
                using (var sha = SHA256.Create())
                {
                    var hash = sha.ComputeHash(Encoding.UTF8.GetBytes((char)salt + folder));
                    var text = new StringBuilder();
                    for (int i = 0; i < 8; i++) text.Append(hash[i].ToString("x2"));
                    return text.ToString();
                }
            }
        }
    }
}
