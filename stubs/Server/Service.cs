// Stand-in (replacement) for the app's back-end: the SOAP web service, with the web methods the app
// calls, on the same SOAP actions, rpc style and element names as its client (src/MyWebService/fendevio.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using VelreNex.MyWebService;

namespace VelreNex.Server
{
    /// <summary>
    /// Answers the app's rpc-style SOAP calls from the shared in-memory Store, where users are
    /// keyed by e-mail and each sign-in maps a device id to an e-mail. Saved offers, industry
    /// choices and redemptions are kept per user, and redemptions are keyed by e-mail and offer id
    /// joined with '|'. Methods that read or change users, sign-ins, choices, saved offers or
    /// redemptions hold Store.Lock for the whole call. Lists go back as '|'-joined strings, with
    /// their count as the result, and refused calls return "ERROR". The three offer searches share
    /// one filter on outlet distance, on text in the name or description, and on the industry or
    /// its parent.
    /// </summary>
    [WebService(Namespace = "http://app3.offers-service.example/soap/fendevio")]
    [WebServiceBinding(Name = "fendevioBinding", Namespace = "http://app3.offers-service.example/soap/fendevio")]
    [SoapInclude(typeof(offervarR))]
    [SoapInclude(typeof(imagede))]
    [SoapInclude(typeof(displayit))]
    [SoapInclude(typeof(offervar))]
    public class Service : WebService
    {
        private const string Action = "http://app3.offers-service.example/webservice/soap_server.php/";

        // ---- users and devices

        [WebMethod, SoapRpcMethod(Action + "userinf1", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("inf")]
        public infuser_new userinf1(string deviceid)
        {
            lock (Store.Lock)
            {
                var user = SignedInUser(deviceid);
                return user == null ? null : new infuser_new { email = user.Email, firstname = user.FirstName, lastname = user.LastName, phone = user.Phone };
            }
        }

        [WebMethod, SoapRpcMethod(Action + "authenticate1", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string authenticate1(string email, string password, string deviceid, out string username, out string lastname, out string phone, out string message)
        {
            lock (Store.Lock)
            {
                username = lastname = phone = "";
                var user = FindUser(email);
                if (user == null || user.Password == null || user.Password != password)
                {
                    message = "Wrong e-mail or password.";
                    return "ERROR";
                }
                SignIn(deviceid, user);
                username = user.FirstName;
                lastname = user.LastName;
                phone = user.Phone;
                message = "Signed in.";
                return "OK";
            }
        }

        [WebMethod, SoapRpcMethod(Action + "authenticatesocial", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string authenticatesocial(string email, string username, string lastname, string latitude, string longititude, string deviceid, string token, out string firstname, out string message)
        {
            lock (Store.Lock)
            {
                firstname = "";
                if (string.IsNullOrEmpty(email))
                {
                    message = "The sign-in service gave no e-mail.";
                    return "ERROR";
                }
                var user = FindUser(email);
                if (user == null)
                {
                    user = new User { Email = email, FirstName = username, LastName = lastname, Phone = "" };
                    Store.Users[email] = user;
                }
                user.Token = token;
                SignIn(deviceid, user);
                firstname = user.FirstName;
                message = "Signed in.";
                return "OK";
            }
        }

        [WebMethod, SoapRpcMethod(Action + "userregister", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string userregister(string firstname, string lastname, string email, string phone, string latitude_user, string longititude_user, string login, string password, string enabled, string deviceid, string token, out string shortmessage, out string user, out string message)
        {
            lock (Store.Lock)
            {
                user = "";
                if (string.IsNullOrEmpty(email) || FindUser(email) != null)
                {
                    shortmessage = "ERROR";
                    message = "This e-mail is already registered.";
                    return "ERROR";
                }
                var added = new User { Email = email, Password = password, FirstName = firstname, LastName = lastname, Phone = phone, Token = token };
                Store.Users[email] = added;
                SignIn(deviceid, added);
                shortmessage = "OK";
                user = Store.Users.Count.ToString();
                message = "Registered.";
                return "OK";
            }
        }

        [WebMethod, SoapRpcMethod(Action + "userregister_edit", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string userregister_edit(string firstname, string lastname, string email, string phone)
        {
            lock (Store.Lock)
            {
                var user = FindUser(email);
                if (user == null)
                {
                    return "ERROR";
                }
                user.FirstName = firstname;
                user.LastName = lastname;
                user.Phone = phone;
                return "OK";
            }
        }

        [WebMethod, SoapRpcMethod(Action + "logout", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string logout(string deviceid)
        {
            lock (Store.Lock)
            {
                return Store.SignedIn.Remove(deviceid ?? "") ? "OK" : "ERROR";
            }
        }

        [WebMethod, SoapRpcMethod(Action + "sendemail", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string sendemail(string email)
        {
            lock (Store.Lock)
            {
                var user = FindUser(email);
                if (user == null)
                {
                    return "ERROR";
                }
                Store.Mails.Add(user.Email);
                return "OK";
            }
        }

        [WebMethod, SoapRpcMethod(Action + "notification", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string notification(string deviceid, string regid, string type, string lang, string latit, string longit, string date, string mac)
        {
            lock (Store.Lock)
            {
                Store.Push[deviceid ?? ""] = regid;
                return "OK";
            }
        }

        // ---- industries and each user's choices

        [WebMethod, SoapRpcMethod(Action + "getindustry_lang1", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string getindustry_lang1(string lang, out string industry_id, out string industry, out string in_parent)
        {
            var rows = Store.Industries.Where(i => i.Lang == lang).ToList();
            industry_id = string.Concat(rows.Select(i => i.Id + "|"));
            industry = string.Concat(rows.Select(i => i.Name + "|"));
            in_parent = string.Concat(rows.Select(i => i.Parent + "|"));
            return rows.Count.ToString();
        }

        [WebMethod, SoapRpcMethod(Action + "getindustrydetail_lang", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string getindustrydetail_lang(string pare, out string industry_id, out string industry, out string in_parent)
        {
            var rows = Store.Industries.Where(i => i.Parent == pare).ToList();
            industry_id = string.Join("|", rows.Select(i => i.Id));
            industry = string.Join("|", rows.Select(i => i.Name));
            in_parent = string.Join("|", rows.Select(i => i.Parent));
            return rows.Count.ToString();
        }

        [WebMethod, SoapRpcMethod(Action + "checkuserpreference_lang_2", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string checkuserpreference_lang_2(string email, string parent, string deviceid, out string industry_id, out string industry, out string id, out string in_lang, out string in_parent)
        {
            lock (Store.Lock)
            {
                return Choices(Chosen(email, deviceid).Where(i => i.Parent == parent).ToList(), out industry_id, out industry, out id, out in_lang, out in_parent);
            }
        }

        [WebMethod, SoapRpcMethod(Action + "checkuserpreferencekol_lang_2", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string checkuserpreferencekol_lang_2(string email, string deviceid, out string industry_id, out string industry, out string id, out string in_lang, out string in_parent)
        {
            lock (Store.Lock)
            {
                return Choices(Chosen(email, deviceid), out industry_id, out industry, out id, out in_lang, out in_parent);
            }
        }

        // Replaces the user's choices under parent with the industries in num_pref ('|'-joined ids).
        [WebMethod, SoapRpcMethod(Action + "userpreferenceset_lang", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string userpreferenceset_lang(string email, string deviceid, string num_pref, string num_pref_cell, string lang, string parent)
        {
            lock (Store.Lock)
            {
                var chosen = Chosen(email, deviceid);
                chosen.RemoveAll(i => i.Parent == parent);
                var ids = (num_pref ?? "").Split('|');
                chosen.AddRange(Store.Industries.Where(i => i.Parent == parent && ids.Contains(i.Id)));
                return "OK";
            }
        }

        // ---- offers

        [WebMethod, SoapRpcMethod(Action + "offermethodR", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("offers")]
        public offervar[] offermethodR(string apikey, geo geolocation, filter offerfilter, string distance, string emails)
        {
            return Find(geolocation, offerfilter, distance);
        }

        [WebMethod, SoapRpcMethod(Action + "offermethodnotificationR", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("offers")]
        public offervar[] offermethodnotificationR(string apikey, geo geolocation, filter offerfilter, string distance, string deviceid, string email)
        {
            return Find(geolocation, offerfilter, distance);
        }

        [WebMethod, SoapRpcMethod(Action + "offermethodnearby", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("offers")]
        public offervar[] offermethodnearby(string apikey, geo geolocation, filter offerfilter, string distance, string ipp)
        {
            return Find(geolocation, offerfilter, distance);
        }

        // ---- the user's saved offers and redemptions

        [WebMethod, SoapRpcMethod(Action + "barcodeuser", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string barcodeuser(string email, string displayid, string couponcode, string offerid, string dates, string expiredate, string deviceid, string purchorsave)
        {
            lock (Store.Lock)
            {
                if (FindUser(email) == null || !Store.Offers.Any(o => o.Data.offerid == offerid))
                {
                    return "ERROR";
                }
                var saved = SavedOffers(email);
                if (!saved.Contains(offerid))
                {
                    saved.Add(offerid);
                }
                return "OK";
            }
        }

        // offerid: the '|'-joined ids of the user's saved offers that have not ended by date.
        [WebMethod, SoapRpcMethod(Action + "getmyoffer", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string getmyoffer(string email, string date, out string offerid)
        {
            lock (Store.Lock)
            {
                DateTime? day = Store.Date(date);
                var ids = SavedOffers(email).Where(id => day == null || Store.Offers.Any(o => o.Data.offerid == id && Store.Date(o.Data.enddate) >= day)).ToList();
                offerid = string.Join("|", ids);
                return ids.Count.ToString();
            }
        }

        [WebMethod, SoapRpcMethod(Action + "myoffer2", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("offers")]
        public offervarR[] myoffer2(string offerid, string email, string latit, string longit)
        {
            lock (Store.Lock)
            {
                var ids = (offerid ?? "").Split('|');
                return Store.Offers.Where(o => ids.Contains(o.Data.offerid)).Select(o =>
                {
                    var saved = new offervarR();
                    foreach (var field in typeof(offervar).GetFields())
                    {
                        typeof(offervarR).GetField(field.Name).SetValue(saved, field.GetValue(o.Data));
                    }
                    saved.redeem = Store.Redemptions.TryGetValue(email + "|" + o.Data.offerid, out var r) ? r.Count.ToString() : null;
                    return saved;
                }).ToArray();
            }
        }

        [WebMethod, SoapRpcMethod(Action + "deleteitemmyoffer", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string deleteitemmyoffer(string email, string offerid)
        {
            lock (Store.Lock)
            {
                return SavedOffers(email).Remove(offerid) ? "OK" : "ERROR";
            }
        }

        // message "NO": redeemed, and not allowed again since; status "1": a reward offer with
        // redemptions left, that may be redeemed again; counter: the user's redemptions so far.
        [WebMethod, SoapRpcMethod(Action + "checkredeem", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string checkredeem(string email, string offerid, out string message, out string status, out string counter)
        {
            lock (Store.Lock)
            {
                Store.Redemptions.TryGetValue(email + "|" + offerid, out var r);
                var offer = Store.Offers.FirstOrDefault(o => o.Data.offerid == offerid);
                counter = (r?.Count ?? 0).ToString();
                message = r == null || r.Again ? "YES" : "NO";
                status = r != null && !r.Again && offer?.Data.type == "reward_program" && r.Count < Store.Number(offer.Data.numclaim) ? "1" : "0";
                return "OK";
            }
        }

        [WebMethod, SoapRpcMethod(Action + "insertredeem2", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string insertredeem2(string email, string user, string date, string latit, string longit, string offerid, string client)
        {
            lock (Store.Lock)
            {
                string key = email + "|" + offerid;
                if (FindUser(email) == null || !Store.Offers.Any(o => o.Data.offerid == offerid) || (Store.Redemptions.TryGetValue(key, out var r) && !r.Again))
                {
                    return "ERROR";
                }
                if (r == null)
                {
                    r = Store.Redemptions[key] = new Redemption();
                }
                r.Count++;
                r.Again = false;
                return "OK";
            }
        }

        [WebMethod, SoapRpcMethod(Action + "redeemagain", RequestNamespace = "", ResponseNamespace = "")]
        [return: SoapElement("result")]
        public string redeemagain(string email, string offerid)
        {
            lock (Store.Lock)
            {
                if (!Store.Redemptions.TryGetValue(email + "|" + offerid, out var r))
                {
                    return "ERROR";
                }
                r.Again = true;
                return "OK";
            }
        }

        // ---- helpers

        private static User FindUser(string email)
        {
            return email != null && Store.Users.TryGetValue(email, out var user) ? user : null;
        }

        private static User SignedInUser(string deviceid)
        {
            return Store.SignedIn.TryGetValue(deviceid ?? "", out var email) ? FindUser(email) : null;
        }

        private static void SignIn(string deviceid, User user)
        {
            Store.SignedIn[deviceid ?? ""] = user.Email;
        }

        private static List<string> SavedOffers(string email)
        {
            if (!Store.Saved.TryGetValue(email ?? "", out var saved))
            {
                saved = Store.Saved[email ?? ""] = new List<string>();
            }
            return saved;
        }

        // The industries a user chose: by e-mail when signed in, else by device.
        private static List<Industry> Chosen(string email, string deviceid)
        {
            string key = string.IsNullOrEmpty(email) ? "device " + deviceid : email.ToLowerInvariant();
            if (!Store.Choices.TryGetValue(key, out var chosen))
            {
                chosen = Store.Choices[key] = new List<Industry>();
            }
            return chosen;
        }

        private static string Choices(List<Industry> rows, out string industry_id, out string industry, out string id, out string in_lang, out string in_parent)
        {
            industry_id = string.Join("|", rows.Select(i => i.Id));
            industry = string.Join("|", rows.Select(i => i.Name));
            id = string.Join("|", rows.Select((i, n) => (n + 1).ToString()));
            in_lang = string.Join("|", rows.Select(i => i.Lang));
            in_parent = string.Join("|", rows.Select(i => i.Parent));
            return rows.Count.ToString();
        }

        // Offers with an outlet within distance km of geo, whose name or description holds
        // filter.name and whose industry (or its parent) is one of the '|'-joined filter.industry.
        private static offervar[] Find(geo geo, filter filter, string distance)
        {
            double lat = Store.Number(geo?.latit), lon = Store.Number(geo?.longit), km = Store.Number(distance);
            string name = filter?.name ?? "";
            var industries = (filter?.industry ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            return Store.Offers.Where(o =>
                o.Data.displays.Any(d => Store.Distance(lat, lon, Store.Number(d.latitude), Store.Number(d.longitude)) <= km)
                && (name == "" || o.Data.name.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0 || o.Data.description.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0)
                && (industries.Length == 0 || industries.Contains(o.Industry.Name) || Store.Industries.Any(p => p.Id == o.Industry.Parent && industries.Contains(p.Name))))
                .Select(o => o.Data).ToArray();
        }
    }
}
