// Stand-in for Android (Mono.Android): javax.xml.validation (named by the app's usings only).
namespace Javax.Xml.Validation
{
    public abstract class SchemaFactory : Java.Lang.Object { }
}
