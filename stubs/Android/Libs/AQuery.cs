// Stand-in for Com.Androidquery (Android Query): AQuery finds a view under its root and loads the
// picture at a URL over HTTP (through the device's network map) into that ImageView, the preset
// placeholder first; pictures kept in its memory cache are shown at once.
namespace Com.Androidquery
{
    using System.Collections.Generic;
    using System.Net;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using Android.Graphics;
    using Android.Views;
    using Android.Widget;

    public class AQuery : Java.Lang.Object
    {
        static readonly Dictionary<string, Bitmap> memoryCache = new Dictionary<string, Bitmap>();
        // The URL each ImageView waits for: a later load into the same view wins.
        static readonly ConditionalWeakTable<ImageView, string> pending = new ConditionalWeakTable<ImageView, string>();

        readonly View root;
        View view;

        public AQuery(View root)
        {
            this.root = root;
            view = root;
        }

        public AQuery Id(int id)
        {
            view = root?.FindViewById(id);
            return this;
        }

        public AQuery Id(View view)
        {
            this.view = view;
            return this;
        }

        // A drawable resource of the app as a bitmap.
        public Bitmap GetCachedImage(int resId) => BitmapFactory.DecodeFile(Android.Device.ResourceTable.DrawablePath(resId));

        public AQuery Image(Bitmap bitmap, float ratio)
        {
            (view as ImageView)?.SetImageBitmap(bitmap);
            return this;
        }

        public AQuery Image(string url, bool memCache, bool fileCache, int targetWidth, int fallbackId, Bitmap preset, int animId, float ratio)
        {
            var image = view as ImageView;
            if (image == null)
                return this;
            Bitmap cached;
            lock (memoryCache)
                memoryCache.TryGetValue(url ?? "", out cached);
            pending.Remove(image);
            if (memCache && cached != null)
            {
                image.SetImageBitmap(cached);
                return this;
            }
            if (preset != null)
                image.SetImageBitmap(preset);
            if (string.IsNullOrEmpty(url))
                return this;
            pending.Add(image, url);
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Bitmap loaded = null;
                try
                {
                    using (var client = new WebClient())
                    {
                        byte[] data = client.DownloadData(url);
                        loaded = BitmapFactory.DecodeByteArray(data, 0, data.Length);
                    }
                }
                catch (System.Exception) { }
                if (loaded != null && memCache)
                    lock (memoryCache)
                        memoryCache[url] = loaded;
                Android.Device.Device.Post(() =>
                {
                    if (!pending.TryGetValue(image, out var waited) || waited != url)
                        return;
                    pending.Remove(image);
                    if (loaded != null)
                        image.SetImageBitmap(loaded);
                    else if (fallbackId > 0)
                        image.SetImageResource(fallbackId);
                });
            });
            return this;
        }
    }
}

namespace Com.Androidquery.Callback
{
    // Present for the app's using directive; the app passes no callbacks.
    public class BitmapAjaxCallback : Java.Lang.Object
    {
    }
}

namespace Com.Androidquery.Util
{
    // Present for the app's using directive.
    public static class AQUtility
    {
    }
}
