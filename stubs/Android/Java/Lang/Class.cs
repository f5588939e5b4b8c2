// Stand-in for Android (Mono.Android): java.lang.Class, naming a .NET type.
namespace Java.Lang
{
    public sealed class Class : Object
    {
        readonly System.Type type;

        Class(System.Type type) { this.type = type; }

        public static Class FromType(System.Type type) => new Class(type);

        // The .NET full type name, which the device resolves back to the type.
        public string Name => type.FullName;
    }
}
