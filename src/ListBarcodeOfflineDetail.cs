/*
 * Shows a single saved image in a full-screen portrait view, reading the file path from the
 * "Dataimage" intent extra. It decodes the file asynchronously and stretches it to the view.
 * Decode errors are swallowed and leave the view empty. Back forces a garbage collection before
 * finishing.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Widget;
using Plugin.Connectivity;
using UK.CO.Chrisjenx.Calligraphy;

namespace VelreNex
{
    [Activity(Theme = "@style/MyThemeNoTitlebar", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ListBarcodeOfflineDetail : Activity
    {
        private ImageView images;
        private String text;
        protected override void AttachBaseContext(Context @base)
        {
            base.AttachBaseContext(CalligraphyContextWrapper.Wrap(@base));
        }
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            CalligraphyConfig.InitDefault(new CalligraphyConfig.Builder()
           .SetDefaultFontPath("Fonts/B Traffic_YasDL.com_0.ttf")
           .SetFontAttrId(Resource.Attribute.fontPath)
           .Build());
            SetContentView(Resource.Layout.dataimage);         
            images = FindViewById<ImageView>(Resource.Id.image);
            // When the extra is missing, the fallback text is used as a path; decoding it fails
            // and the error is swallowed.
            text = Intent.GetStringExtra("Dataimage") ?? "Data not available";
            // Create your application here
            images.SetScaleType(ImageView.ScaleType.FitXy);
            // async void: OnCreate returns before decoding ends, and the bitmap is set when the
            // await resumes on the UI thread.
            ShowAsync(text);
        }

       private async void ShowAsync(string text)
        {
                     try
            {
                    // Default options decode the file at full resolution, without sampling.
                    BitmapFactory.Options options = new BitmapFactory.Options();
                    var image = await BitmapFactory.DecodeFileAsync(text, options);
                    images.SetImageBitmap(image);
                    image = null;
                    options.Dispose();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reads OutWidth and OutHeight, so the options must already hold the image bounds. It
        /// divides the smaller side by its required size and truncates, e.g. 4000x3000 against
        /// 800x600 gives 3000/600 = 5. When neither side exceeds its limit, the result is 1.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1D;

            if (height > reqHeight
                || width > reqWidth)
            {
                inSampleSize = width > height
                                     ? height / reqHeight
                                     : width / reqWidth;
            }
            return (int)inSampleSize;
        }
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            // Forces a garbage collection after the base back handling and before Finish.
            GC.Collect();
            Finish();
        }

    }
}
