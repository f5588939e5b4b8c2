// Stand-in for Android (Mono.Android): android.util.TypedValue's units of a dimension.
namespace Android.Util
{
    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1,
        Sp = 2,
    }
}
