// Stand-in for Android (Mono.Android): android.location.Geocoder over a small list of known places.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Android.Locations
{
    public class Geocoder : Java.Lang.Object
    {
        // Places the device knows: names (English and Persian) and coordinates.
        static readonly (string[] Names, double Latitude, double Longitude)[] places =
        {
            (new[] { "Tehran", "تهران" }, 35.6892, 51.3890),
            (new[] { "Tajrish", "تجریش" }, 35.8040, 51.4340),
            (new[] { "Karaj", "کرج" }, 35.8400, 50.9391),
            (new[] { "Qom", "قم" }, 34.6401, 50.8764),
            (new[] { "Isfahan", "اصفهان" }, 32.6546, 51.6680),
            (new[] { "Shiraz", "شیراز" }, 29.5918, 52.5837),
            (new[] { "Mashhad", "مشهد" }, 36.2605, 59.6168),
            (new[] { "Tabriz", "تبریز" }, 38.0800, 46.2919),
            (new[] { "Rasht", "رشت" }, 37.2808, 49.5832),
            (new[] { "Kish", "کیش" }, 26.5320, 53.9800),
        };

        public Geocoder(Android.Content.Context context) { }

        // The places whose name holds the given text (case ignored), best first; needs the network, as on a device.
        public IList<Address> GetFromLocationName(string locationName, int maxResults)
        {
            if (!Android.Device.DeviceState.Connected) throw new System.IO.IOException("Service not Available");
            var text = (locationName ?? "").Trim();
            return places
                .Where(p => text.Length > 0 && p.Names.Any(n => n.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0))
                .OrderBy(p => p.Names.Any(n => string.Equals(n, text, StringComparison.OrdinalIgnoreCase)) ? 0 : 1)
                .Take(maxResults)
                .Select(p => new Address { Latitude = p.Latitude, Longitude = p.Longitude })
                .ToList();
        }

        public Task<IList<Address>> GetFromLocationNameAsync(string locationName, int maxResults)
            => Task.Run(() => GetFromLocationName(locationName, maxResults));
    }

    public class Address : Java.Lang.Object
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
