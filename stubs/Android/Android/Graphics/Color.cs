// Stand-in for Android (Mono.Android): android.graphics.Color, an ARGB colour value.
namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;

        public Color(int r, int g, int b, int a = 255)
        {
            A = (byte)a; R = (byte)r; G = (byte)g; B = (byte)b;
        }

        public static Color Black => new Color(0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Red => new Color(255, 0, 0);

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";

        internal System.Drawing.Color ToDrawing() => System.Drawing.Color.FromArgb(A, R, G, B);
    }
}
