// Stand-in for Gcm.Client (the push service library, Google Cloud Messaging). The push service is
// not rebuilt: Register gives this device a registration id and hands it to the app's service
// (found through the app's GcmBroadcastReceiverBase<TService> receiver) as OnRegistered; the
// device's `push KEY=VALUE ...` command delivers a message intent with those extras to the
// receiver, which starts the service's OnMessage.
namespace Gcm.Client
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.App;
    using Android.Content;
    using Android.OS;

    public class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }

    static class Constants
    {
        public const string IntentFromGcmRegistrationCallback = "com.google.android.c2dm.intent.REGISTRATION";
        public const string IntentFromGcmMessage = "com.google.android.c2dm.intent.RECEIVE";
        public const string ExtraRegistrationId = "registration_id";
        public const string ExtraUnregistered = "unregistered";
        public const string ExtraError = "error";
    }

    public static class GcmClient
    {
        const string Preferences = "com.google.android.gcm";

        // The device has the push service and the app's manifest is taken as declaring the receiver.
        public static void CheckDevice(Context context) { }

        public static void CheckManifest(Context context) { }

        /// <summary>
        /// senderIds is ignored here: the real library sends them to the push service and gets its
        /// id back. Here an id of the form device- plus a GUID is made once, kept in the
        /// preferences under regId and reused on later calls. The registration callback comes
        /// through Device.Post instead of from the service.
        /// </summary>
        public static void Register(Context context, params string[] senderIds)
        {
            var receiverType = ReceiverType(context);
            var preferences = context.GetSharedPreferences(Preferences, FileCreationMode.Private);
            string registrationId = preferences.GetString("regId", "");
            if (registrationId == "")
            {
                registrationId = "device-" + Guid.NewGuid().ToString("N");
                var editor = preferences.Edit();
                editor.PutString("regId", registrationId);
                editor.Commit();
            }
            Android.Device.Device.PushHandler = extras =>
            {
                var message = new Intent(Constants.IntentFromGcmMessage);
                foreach (var pair in extras)
                    message.PutExtra(pair.Key, pair.Value);
                Deliver(Application.Context, receiverType, message);
            };
            var registration = new Intent(Constants.IntentFromGcmRegistrationCallback).PutExtra(Constants.ExtraRegistrationId, registrationId);
            Android.Device.Device.Post(() => Deliver(context, receiverType, registration));
        }

        public static void SetRegisteredOnServer(Context context, bool flag)
        {
            var editor = context.GetSharedPreferences(Preferences, FileCreationMode.Private).Edit();
            editor.PutBoolean("onServer", flag);
            editor.Commit();
        }

        // The app's receiver: the class deriving from GcmBroadcastReceiverBase<TService>.
        static Type ReceiverType(Context context)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); } catch { continue; }
                var found = types.FirstOrDefault(t => !t.IsAbstract && ReceiverBase(t) != null);
                if (found != null)
                    return found;
            }
            throw new InvalidOperationException("No GcmBroadcastReceiverBase<TService> receiver in the app");
        }

        internal static Type ReceiverBase(Type type)
        {
            for (var t = type; t != null; t = t.BaseType)
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(GcmBroadcastReceiverBase<>))
                    return t;
            return null;
        }

        static void Deliver(Context context, Type receiverType, Intent intent)
        {
            var receiver = (BroadcastReceiver)Activator.CreateInstance(receiverType);
            receiver.OnReceive(context, intent);
        }
    }

    public abstract class GcmBroadcastReceiverBase<TIntentService> : BroadcastReceiver where TIntentService : GcmServiceBase
    {
        // Hands the push service's intent on to the app's service.
        public override void OnReceive(Context context, Intent intent)
        {
            var service = new Intent(intent).SetClass(context, typeof(TIntentService));
            context.StartService(service);
        }
    }

    public abstract class GcmServiceBase : Service
    {
        protected GcmServiceBase(params string[] senderIds)
        {
            SenderIds = senderIds;
        }

        public string[] SenderIds { get; }

        protected abstract void OnRegistered(Context context, string registrationId);
        protected abstract void OnMessage(Context context, Intent intent);
        protected abstract void OnUnRegistered(Context context, string registrationId);
        protected abstract void OnError(Context context, string errorId);

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            var context = ApplicationContext;
            if (intent.Action == Constants.IntentFromGcmMessage)
                OnMessage(context, intent);
            else if (intent.Action == Constants.IntentFromGcmRegistrationCallback)
            {
                if (intent.GetStringExtra(Constants.ExtraError) is string error)
                    OnError(context, error);
                else if (intent.HasExtra(Constants.ExtraUnregistered))
                    OnUnRegistered(context, intent.GetStringExtra(Constants.ExtraUnregistered));
                else
                    OnRegistered(context, intent.GetStringExtra(Constants.ExtraRegistrationId));
            }
            StopSelf();
            return StartCommandResult.NotSticky;
        }

        public override IBinder OnBind(Intent intent) => null;
    }
}
