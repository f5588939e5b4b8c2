// Stand-in for Android (Mono.Android): android.graphics.BitmapFactory, decoding PNG/JPEG files.
using System.IO;
using System.Threading.Tasks;
using Drawing = System.Drawing;

namespace Android.Graphics
{
    public static class BitmapFactory
    {
        /// <summary>
        /// Only the output size is kept; there is no InJustDecodeBounds or InSampleSize, so the
        /// whole picture is always decoded.
        /// </summary>
        public class Options : Java.Lang.Object
        {
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        // Null when the data is no picture, as on Android.
        static Bitmap Decode(Stream stream, Options options)
        {
            Drawing.Bitmap image;
            try
            {
                using (var decoded = Drawing.Image.FromStream(stream))
                    image = new Drawing.Bitmap(decoded);
            }
            catch (System.ArgumentException) { return null; }
            if (options != null)
            {
                options.OutWidth = image.Width;
                options.OutHeight = image.Height;
            }
            return new Bitmap(image);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
            => Decode(new MemoryStream(data, offset, length), null);

        public static Bitmap DecodeFile(string pathName, Options options = null)
        {
            try
            {
                using (var stream = new MemoryStream(File.ReadAllBytes(pathName)))
                    return Decode(stream, options);
            }
            catch (IOException) { return null; }
            catch (System.UnauthorizedAccessException) { return null; }
        }

        public static Task<Bitmap> DecodeFileAsync(string pathName, Options options)
            => Task.Run(() => DecodeFile(pathName, options));
    }
}
