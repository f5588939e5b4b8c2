// Stand-in for Android (Mono.Android): android.graphics.Paint, how a Canvas draws.
namespace Android.Graphics
{
    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; } = Color.Black;
        public float TextSize { get; set; } = 14f;
    }
}
