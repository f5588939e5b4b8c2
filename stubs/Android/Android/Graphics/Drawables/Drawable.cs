// Stand-in for Android (Mono.Android): android.graphics.drawable.Drawable and the kinds the app uses.
namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        // 0 (clear) to 255 (opaque).
        public int Alpha { get; private set; } = 255;

        public virtual void SetAlpha(int alpha) { Alpha = alpha; }
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }

        public Bitmap Bitmap { get; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Color = color; }

        public Color Color { get; set; }
    }
}
