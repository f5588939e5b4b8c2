// Stand-in for Android (Mono.Android): android.graphics.Color, an ARGB colour value.
namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;

        public Color(int argb)
        {
            A = (byte)(argb >> 24); R = (byte)(argb >> 16); G = (byte)(argb >> 8); B = (byte)argb;
        }

        public Color(int r, int g, int b, int a = 255)
        {
            A = (byte)a; R = (byte)r; G = (byte)g; B = (byte)b;
        }

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public static Color Argb(int a, int r, int g, int b) => new Color(r, g, b, a);
        public static Color ParseColor(string text)
        {
            var hex = text.TrimStart('#');
            int value = System.Convert.ToInt32(hex, 16);
            return new Color(hex.Length <= 6 ? unchecked((int)0xFF000000) | value : value);
        }

        public static Color Transparent => new Color(0);
        public static Color Black => new Color(0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Red => new Color(255, 0, 0);

        public static implicit operator int(Color color) => color.ToArgb();

        public override string ToString() => "#" + ((uint)ToArgb()).ToString("X8");

        internal System.Drawing.Color ToDrawing() => System.Drawing.Color.FromArgb(A, R, G, B);
    }
}
