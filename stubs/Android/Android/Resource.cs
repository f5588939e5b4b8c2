// Stand-in for Android (Mono.Android): the framework's resource ids (android.R).
namespace Android
{
    /// <summary>
    /// Android's resource class holds many more ids than the nine declared here.
    /// </summary>
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Content = 0x01020002;
            public const int Home = 0x0102002c;
            public const int TabContent = 0x01020011;
            public const int TabHost = 0x01020012;
            public const int Tabs = 0x01020013;
            public const int Text1 = 0x01020014;
            public const int Title = 0x01020016;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 0x01090003;
        }

        public sealed class Color
        {
            public const int Transparent = 0x0106000d;
        }
    }
}
