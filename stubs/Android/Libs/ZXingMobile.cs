// Stand-in for ZXing.Net.Mobile (the Android part of ZXing): the app encodes with the real ZXing.Net
// package, whose BarcodeWriter gives a System.Drawing picture that Android.Graphics.Bitmap takes
// as its own; this namespace is here for the app's using directive.
namespace ZXing.Mobile
{
    public static class MobileBarcodeScanner
    {
    }
}
