// Stand-in for Android (Mono.Android): java.lang.String.
namespace Java.Lang
{
    public sealed class String : Object, ICharSequence
    {
        readonly string value;

        public String(string value) { this.value = value ?? ""; }

        public int Length() => value.Length;
        public char CharAt(int index) => value[index];
        public override string ToString() => value;
        public override bool Equals(object obj) => obj is String s && s.value == value;
        /// <summary>
        /// Uses .NET's string hash, not Java's fixed hashCode formula.
        /// </summary>
        public override int GetHashCode() => value.GetHashCode();
    }
}
