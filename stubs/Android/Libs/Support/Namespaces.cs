// Stand-in for the Android support libraries' namespaces that the app imports but takes no type
// from (appcompat v7, design, v4 graphics): one type each so the using directives resolve.
namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
    }
}

namespace Android.Support.V7.Widget
{
    public class CardView : Android.Views.ViewGroup
    {
        public CardView(Android.Content.Context context) : base(context) { }
    }
}

namespace Android.Support.Design.Widget
{
    public class Snackbar : Java.Lang.Object
    {
    }
}

namespace Android.Support.V4.Graphics
{
    public static class ColorUtils
    {
    }
}
