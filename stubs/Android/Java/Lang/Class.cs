// Stand-in for Android (Mono.Android): java.lang.Class, naming a .NET type.
namespace Java.Lang
{
    public sealed class Class : Object
    {
        public System.Type Type { get; }

        Class(System.Type type) { Type = type; }

        public static Class FromType(System.Type type) => new Class(type);

        public string Name => Type.FullName;
    }
}
