// Stand-in for Android: a plain .NET value handed to the app where Android hands a Java object.
namespace Android.Device
{
    public class JavaValue : Java.Lang.Object
    {
        public JavaValue(object value) { Value = value; }
        public object Value { get; }
        public override string ToString() => Value?.ToString();
        public static Java.Lang.Object Of(object value) => value == null ? null : value as Java.Lang.Object ?? new JavaValue(value);
    }
}
