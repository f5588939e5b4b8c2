// Stand-in for UK.CO.Chrisjenx.Calligraphy (custom fonts for inflated views): the device draws no
// text, so the configuration is kept and the context wrapper passes the context through.
namespace UK.CO.Chrisjenx.Calligraphy
{
    using Android.Content;

    public class CalligraphyConfig : Java.Lang.Object
    {
        public static CalligraphyConfig Default { get; private set; }

        public string FontPath { get; private set; }
        public int AttrId { get; private set; }

        public static void InitDefault(CalligraphyConfig config) => Default = config;

        public class Builder : Java.Lang.Object
        {
            readonly CalligraphyConfig config = new CalligraphyConfig();

            public Builder SetDefaultFontPath(string defaultFontAssetPath) { config.FontPath = defaultFontAssetPath; return this; }

            public Builder SetFontAttrId(int fontAssignedAttrId) { config.AttrId = fontAssignedAttrId; return this; }

            public CalligraphyConfig Build() => config;
        }
    }

    public static class CalligraphyContextWrapper
    {
        public static Context Wrap(Context @base) => @base;
    }
}
