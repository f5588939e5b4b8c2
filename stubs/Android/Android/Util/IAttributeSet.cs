// Stand-in for Android (Mono.Android): android.util.AttributeSet, the attributes of an inflated view.
namespace Android.Util
{
    public interface IAttributeSet
    {
    }
}
