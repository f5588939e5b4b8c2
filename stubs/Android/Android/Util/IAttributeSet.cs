// Stand-in for Android (Mono.Android): android.util.AttributeSet, the attributes of an inflated view.
namespace Android.Util
{
    public interface IAttributeSet
    {
        // The attribute's text as written in the layout, or null.
        string GetAttributeValue(string namespaceURI, string name);
    }
}
