// Stand-in for Android (Mono.Android): the root of the bound Java object model.
using System;
using Android.Device;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        public void Dispose() => Dispose(true);

        protected virtual void Dispose(bool disposing) { }

        // Boxing as a java.lang.String / java.lang.Integer.
        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(int value) => new JavaValue(value);
    }
}
