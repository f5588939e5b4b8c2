// Stand-in for Android (Mono.Android): android.graphics.Canvas drawing into a real Bitmap.
using Drawing = System.Drawing;

namespace Android.Graphics
{
    public class Canvas : Java.Lang.Object
    {
        readonly Drawing.Graphics graphics;

        public Canvas(Bitmap bitmap)
        {
            graphics = Drawing.Graphics.FromImage(bitmap.Image);
            graphics.TextRenderingHint = Drawing.Text.TextRenderingHint.AntiAlias;
        }

        public void DrawColor(Color color) => graphics.Clear(color.ToDrawing());

        /// <summary>
        /// Always a generic sans-serif font at the paint's size; Android uses the paint's typeface.
        /// </summary>
        public void DrawText(string text, float x, float y, Paint paint)
        {
            using (var font = new Drawing.Font(Drawing.FontFamily.GenericSansSerif, paint.TextSize, Drawing.GraphicsUnit.Pixel))
            using (var brush = new Drawing.SolidBrush(paint.Color.ToDrawing()))
                // Android draws text from its baseline at y.
                graphics.DrawString(text ?? "", font, brush, x, y - paint.TextSize);
        }

        /// <summary>
        /// The paint is ignored here.
        /// </summary>
        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
            => graphics.DrawImage(bitmap.Image, left, top, bitmap.Width, bitmap.Height);

        protected override void Dispose(bool disposing) => graphics.Dispose();
    }
}
