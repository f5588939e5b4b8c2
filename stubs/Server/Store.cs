// Stand-in (replacement) for the app's back-end: the server's data, seeded at start from the files
// in data/ (built into the assembly) and kept in memory with what the web methods store.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using VelreNex.MyWebService;

namespace VelreNex.Server
{
    internal sealed class Industry
    {
        public string Id, Name, Parent, Lang;
    }

    internal sealed class Offer
    {
        public offervar Data;
        public Industry Industry;
    }

    internal sealed class User
    {
        public string Email, Password, FirstName, LastName, Phone, Token;
    }

    internal sealed class Redemption
    {
        public int Count;
        public bool Again;  // redeeming again was allowed after the last redemption
    }

    internal static class Store
    {
        public static readonly object Lock = new object();
        public static List<Industry> Industries = new List<Industry>();
        public static List<Offer> Offers = new List<Offer>();
        public static Dictionary<string, byte[]> Pictures = new Dictionary<string, byte[]>();
        public static Dictionary<string, string> Media = new Dictionary<string, string>();  // "<c>/<media id>" -> picture
        public static Dictionary<string, User> Users = new Dictionary<string, User>(StringComparer.OrdinalIgnoreCase);
        public static Dictionary<string, string> SignedIn = new Dictionary<string, string>();  // device id -> e-mail
        public static List<string> Mails = new List<string>();  // forgotten-password mails sent
        public static Dictionary<string, List<Industry>> Choices = new Dictionary<string, List<Industry>>();
        public static Dictionary<string, List<string>> Saved = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        public static Dictionary<string, Redemption> Redemptions = new Dictionary<string, Redemption>(StringComparer.OrdinalIgnoreCase);
        public static Dictionary<string, string> Push = new Dictionary<string, string>();  // device id -> push registration id

        public static void Load()
        {
            foreach (var r in Rows("industries.txt"))
            {
                Industries.Add(new Industry { Id = r[0], Name = r[1], Parent = r[2], Lang = r[3] });
            }
            var displays = Rows("displays.txt").ToList();
            foreach (var r in Rows("offers.txt"))
            {
                Offers.Add(new Offer
                {
                    Industry = Industries.First(i => i.Id == r[2]),
                    Data = new offervar
                    {
                        offerid = r[0], client = r[1], type = r[3], numclaim = r[4], getdesc = r[5], couponcode = r[6],
                        enddate = r[7], expirationdate = r[8], discountamount = r[9], iconname = r[10], mainimage = r[11],
                        images = r[12].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(f => new imagede { image = f }).ToArray(),
                        name = r[13], description = r[14], fineprint = r[15],
                        displays = displays.Where(d => d[0] == r[0]).Select(d => new displayit
                        {
                            num_display = d[1], business = d[2], latitude = d[3], longitude = d[4],
                            address = d[5], city = d[6], phone = d[7], website = d[8], logo = d[9],
                        }).ToArray(),
                    },
                });
            }
            foreach (var r in Rows("media.txt"))
            {
                Media[r[1] + "/" + r[0]] = r[1] + "/" + r[2];
            }
            var assembly = typeof(Store).Assembly;
            foreach (string name in assembly.GetManifestResourceNames().Where(n => n.StartsWith("pictures/")))
            {
                using (var stream = new MemoryStream())
                {
                    assembly.GetManifestResourceStream(name).CopyTo(stream);
                    Pictures[name.Substring("pictures/".Length)] = stream.ToArray();
                }
            }
        }

        // The '|'-separated rows of a data file, without its comment lines.
        private static IEnumerable<string[]> Rows(string file)
        {
            using (var reader = new StreamReader(typeof(Store).Assembly.GetManifestResourceStream(file)))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Trim() != "" && !line.StartsWith("#"))
                    {
                        yield return line.Split('|');
                    }
                }
            }
        }

        // A number the app sent, with '.' or ',' as its decimal separator; NaN when there is none.
        public static double Number(string text)
        {
            return double.TryParse((text ?? "").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : double.NaN;
        }

        // A date that starts with MM/dd/yyyy; null when it does not.
        public static DateTime? Date(string text)
        {
            return text != null && text.Length >= 10 && DateTime.TryParseExact(text.Substring(0, 10), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date) ? date : (DateTime?)null;
        }

        // Great-circle distance in km.
        public static double Distance(double lat1, double lon1, double lat2, double lon2)
        {
            double rad = Math.PI / 180;
            double a = Math.Pow(Math.Sin((lat2 - lat1) * rad / 2), 2) + Math.Cos(lat1 * rad) * Math.Cos(lat2 * rad) * Math.Pow(Math.Sin((lon2 - lon1) * rad / 2), 2);
            return 2 * 6371 * Math.Asin(Math.Sqrt(a));
        }
    }
}
