// Stand-in for Xamarin.Auth with the Google sign-in service behind it (a sign-in service is not
// rebuilt). GetUI opens a plain sign-in screen of the device where the user types an e-mail, a
// first and a last name; signing in issues an access token and fires Completed with the account.
// The user-info request for that token
// (https://www.googleapis.com/oauth2/v1/userinfo?access_token=...) is answered by the device with
// the JSON of what was typed.
namespace Xamarin.Auth
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading.Tasks;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Widget;

    public class Account
    {
        public Account(string username, IDictionary<string, string> properties)
        {
            Username = username;
            Properties = new Dictionary<string, string>(properties);
        }

        public string Username { get; set; }
        public Dictionary<string, string> Properties { get; }
    }

    public class AuthenticatorCompletedEventArgs : EventArgs
    {
        public AuthenticatorCompletedEventArgs(Account account) { Account = account; }

        public bool IsAuthenticated => Account != null;
        public Account Account { get; }
    }

    public abstract class Authenticator
    {
        /// <summary>
        /// This stub offers only Completed, unlike Xamarin.Auth, which also has an Error event;
        /// sign-in here either succeeds or is cancelled and never fails.
        /// </summary>
        public event EventHandler<AuthenticatorCompletedEventArgs> Completed;

        public abstract Intent GetUI(Context context);

        protected void OnSucceeded(Account account) => Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(account));

        protected void OnCancelled() => Completed?.Invoke(this, new AuthenticatorCompletedEventArgs(null));

        internal void Finish(Account account)
        {
            if (account != null) OnSucceeded(account); else OnCancelled();
        }
    }

    public class OAuth2Authenticator : Authenticator
    {
        const string UserInfoUrl = "https://www.googleapis.com/oauth2/v1/userinfo";
        // The accounts signed in on this device, by the access token issued to them.
        static readonly Dictionary<string, string> userInfoByToken = new Dictionary<string, string>();
        internal static readonly Dictionary<string, OAuth2Authenticator> Waiting = new Dictionary<string, OAuth2Authenticator>();

        static OAuth2Authenticator()
        {
            WebRequest.RegisterPrefix(UserInfoUrl, new UserInfoService());
        }

        /// <summary>
        /// This stub ignores the secret and the three URLs and sends nothing to them; Xamarin.Auth
        /// uses them to get the token.
        /// </summary>
        public OAuth2Authenticator(string clientId, string clientSecret, string scope, Uri authorizeUrl, Uri redirectUrl, Uri accessTokenUrl)
        {
            ClientId = clientId;
            Scope = scope;
        }

        public string ClientId { get; }
        public string Scope { get; }

        public override Intent GetUI(Context context)
        {
            string key = Guid.NewGuid().ToString("N");
            lock (Waiting)
                Waiting[key] = this;
            return new Intent(context, typeof(WebAuthenticatorActivity)).PutExtra(WebAuthenticatorActivity.KeyExtra, key);
        }

        // The sign-in service's answer to what the user typed.
        internal void SignIn(string email, string firstName, string lastName)
        {
            string token = "ya29." + Guid.NewGuid().ToString("N");
            string json = "{\"id\":\"" + Math.Abs(email.ToLowerInvariant().GetHashCode()) + "\",\"email\":" + Json(email) + ",\"verified_email\":true,\"name\":" + Json((firstName + " " + lastName).Trim())
                + ",\"given_name\":" + Json(firstName) + ",\"family_name\":" + Json(lastName) + "}";
            lock (userInfoByToken)
                userInfoByToken[token] = json;
            // This stub keeps the token for the whole process, although expires_in says an hour; a
            // token from Google stops working after that time.
            Finish(new Account(email, new Dictionary<string, string> { { "access_token", token }, { "token_type", "Bearer" }, { "expires_in", "3600" } }));
        }

        static string Json(string value)
        {
            var s = new StringBuilder("\"");
            foreach (char c in value ?? "")
                s.Append(c == '"' || c == '\\' ? "\\" + c : c < ' ' ? "\\u" + ((int)c).ToString("x4") : c.ToString());
            return s.Append('"').ToString();
        }

        class UserInfoService : IWebRequestCreate
        {
            public WebRequest Create(Uri uri) => new UserInfoRequest(uri);
        }

        // The user-info endpoint: the JSON of the account the token was issued to, else 401.
        class UserInfoRequest : WebRequest
        {
            readonly Uri uri;

            public UserInfoRequest(Uri uri) { this.uri = uri; }

            public override Uri RequestUri => uri;
            public override string Method { get; set; } = "GET";
            public override WebHeaderCollection Headers { get; set; } = new WebHeaderCollection();
            public override string ContentType { get; set; }
            public override long ContentLength { get; set; }
            public override ICredentials Credentials { get; set; }
            public override bool UseDefaultCredentials { get; set; }
            public override IWebProxy Proxy { get; set; }
            public override bool PreAuthenticate { get; set; }
            public override int Timeout { get; set; } = 100000;

            /// <summary>
            /// This stub reads the token only from the access_token query parameter; unlike
            /// Google's endpoint, it ignores a token sent in an Authorization header.
            /// </summary>
            public override WebResponse GetResponse()
            {
                string token = null;
                foreach (string pair in uri.Query.TrimStart('?').Split('&'))
                    if (pair.StartsWith("access_token="))
                        token = Uri.UnescapeDataString(pair.Substring(13));
                string json;
                // In this stub the 401 is a WebException with no Response; HttpWebRequest's
                // exception carries the error's HttpWebResponse.
                lock (userInfoByToken)
                    if (token == null || !userInfoByToken.TryGetValue(token, out json))
                        throw new WebException("The remote server returned an error: (401) Unauthorized.", WebExceptionStatus.ProtocolError);
                return new UserInfoResponse(uri, Encoding.UTF8.GetBytes(json));
            }

            public override IAsyncResult BeginGetResponse(AsyncCallback callback, object state)
            {
                var task = Task.Run(() => GetResponse());
                var tcs = new TaskCompletionSource<WebResponse>(state);
                task.ContinueWith(t =>
                {
                    if (t.IsFaulted) tcs.SetException(t.Exception.InnerExceptions);
                    else tcs.SetResult(t.Result);
                    callback?.Invoke(tcs.Task);
                });
                return tcs.Task;
            }

            public override WebResponse EndGetResponse(IAsyncResult asyncResult)
            {
                try { return ((Task<WebResponse>)asyncResult).Result; }
                catch (AggregateException e) { throw e.InnerException; }
            }
        }

        class UserInfoResponse : WebResponse
        {
            readonly Uri uri;
            readonly byte[] body;
            readonly WebHeaderCollection headers = new WebHeaderCollection();

            public UserInfoResponse(Uri uri, byte[] body)
            {
                this.uri = uri;
                this.body = body;
                headers["Content-Type"] = ContentType;
            }

            public override Uri ResponseUri => uri;
            public override long ContentLength { get => body.Length; set { } }
            public override string ContentType { get => "application/json; charset=UTF-8"; set { } }
            public override WebHeaderCollection Headers => headers;
            public override Stream GetResponseStream() => new MemoryStream(body, false);
            public override void Close() { }
        }
    }

    // The device's plain sign-in screen of the sign-in service: `type email ...`, `type firstname ...`,
    // `type lastname ...`, then `tap Sign in` (or `back` to cancel).
    [Activity(Label = "Google")]
    public class WebAuthenticatorActivity : Activity
    {
        internal const string KeyExtra = "xamarin.auth.key";
        OAuth2Authenticator authenticator;
        bool done;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Title = "Google";
            string key = Intent.GetStringExtra(KeyExtra) ?? "";
            lock (OAuth2Authenticator.Waiting)
            {
                OAuth2Authenticator.Waiting.TryGetValue(key, out authenticator);
                OAuth2Authenticator.Waiting.Remove(key);
            }
            var layout = new LinearLayout(this) { Orientation = Orientation.Vertical };
            var email = new EditText(this) { Hint = "email" };
            var firstName = new EditText(this) { Hint = "firstname" };
            var lastName = new EditText(this) { Hint = "lastname" };
            var signIn = new Button(this) { Text = "Sign in" };
            var error = new TextView(this);
            signIn.Click += delegate
            {
                string address = email.Text?.Trim() ?? "";
                int at = address.IndexOf('@');
                if (at <= 0 || address.IndexOf('.', at) < 0)
                {
                    error.Text = "Enter a valid e-mail";
                    return;
                }
                done = true;
                Finish();
                authenticator?.SignIn(address, firstName.Text?.Trim() ?? "", lastName.Text?.Trim() ?? "");
            };
            foreach (var view in new Android.Views.View[] { email, firstName, lastName, signIn, error })
                layout.AddView(view);
            SetContentView(layout);
        }

        public override void OnBackPressed()
        {
            done = true;
            base.OnBackPressed();
            authenticator?.Finish(null);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            if (!done)
                authenticator?.Finish(null);
        }
    }
}
