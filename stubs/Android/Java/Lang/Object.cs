// Stand-in for Android (Mono.Android): the root of the bound Java object model.
namespace Java.Lang
{
    public class Object
    {
    }
}
