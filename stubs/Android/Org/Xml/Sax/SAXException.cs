// Stand-in for Android (Mono.Android): org.xml.sax (named by the app's usings only).
namespace Org.Xml.Sax
{
    public class SAXException : System.Exception { }
}
