// Stand-in for Android (Mono.Android): android.graphics.BitmapFactory, decoding PNG/JPEG files.
using System.IO;
using System.Threading.Tasks;
using Drawing = System.Drawing;

namespace Android.Graphics
{
    public static class BitmapFactory
    {
        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        // Returns null when the data is no picture, as Android does.
        public static Bitmap DecodeStream(Stream stream, Options options = null)
        {
            Drawing.Bitmap image;
            try
            {
                var buffer = new MemoryStream();
                stream.CopyTo(buffer);
                buffer.Position = 0;
                using (var decoded = Drawing.Image.FromStream(buffer))
                    image = new Drawing.Bitmap(decoded);
            }
            catch (System.ArgumentException) { return null; }
            if (options != null)
            {
                options.OutWidth = image.Width;
                options.OutHeight = image.Height;
                if (options.InJustDecodeBounds) { image.Dispose(); return null; }
                if (options.InSampleSize > 1)
                {
                    var scaled = new Drawing.Bitmap(image, System.Math.Max(1, image.Width / options.InSampleSize), System.Math.Max(1, image.Height / options.InSampleSize));
                    image.Dispose();
                    image = scaled;
                }
            }
            return new Bitmap(image);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options options = null)
            => DecodeStream(new MemoryStream(data, offset, length), options);

        public static Bitmap DecodeFile(string pathName, Options options = null)
        {
            try
            {
                using (var stream = File.OpenRead(pathName))
                    return DecodeStream(stream, options);
            }
            catch (IOException) { return null; }
            catch (System.UnauthorizedAccessException) { return null; }
        }

        public static Task<Bitmap> DecodeFileAsync(string pathName, Options options = null)
            => Task.Run(() => DecodeFile(pathName, options));
    }
}
