// Stand-in for Android (Mono.Android): android.graphics.Bitmap as a real picture (System.Drawing).
using System.IO;
using Drawing = System.Drawing;

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        public sealed class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config();
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            public static readonly CompressFormat Png = new CompressFormat(Drawing.Imaging.ImageFormat.Png);
            internal readonly Drawing.Imaging.ImageFormat Format;
            CompressFormat(Drawing.Imaging.ImageFormat format) { Format = format; }
        }

        // The picture itself; other stand-ins (e.g. the QR code writer) may wrap their own.
        public Drawing.Bitmap Image { get; private set; }

        public Bitmap(Drawing.Bitmap image) { Image = image; }

        public static implicit operator Bitmap(Drawing.Bitmap image) => image == null ? null : new Bitmap(image);

        public int Width => Image.Width;
        public int Height => Image.Height;

        /// <summary>
        /// The config is ignored; every bitmap is 32-bit ARGB.
        /// </summary>
        public static Bitmap CreateBitmap(int width, int height, Config config)
        {
            if (width <= 0 || height <= 0)
                throw new System.ArgumentException("width and height must be > 0");
            return new Bitmap(new Drawing.Bitmap(width, height, Drawing.Imaging.PixelFormat.Format32bppArgb));
        }

        /// <summary>
        /// A failed save throws here instead of returning false as on Android.
        /// </summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            Image.Save(stream, format.Format);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            Image?.Dispose();
            Image = null;
        }
    }
}
