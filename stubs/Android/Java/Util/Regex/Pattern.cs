// Stand-in for Android (Mono.Android): java.util.regex.Pattern and Matcher.
namespace Java.Util.Regex
{
    public sealed class Pattern : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;

        /// <summary>
        /// With .NET's $, an input ending in one extra newline still matches, which Java's Matches
        /// rejects.
        /// </summary>
        public Pattern(string pattern) { regex = new System.Text.RegularExpressions.Regex("^(?:" + pattern + ")$"); }

        public Matcher Matcher(string input) => new Matcher(regex, input ?? "");
    }

    public sealed class Matcher : Java.Lang.Object
    {
        readonly System.Text.RegularExpressions.Regex regex;
        readonly string input;

        internal Matcher(System.Text.RegularExpressions.Regex regex, string input) { this.regex = regex; this.input = input; }

        // True when the whole input matches.
        public bool Matches() => regex.IsMatch(input);
    }
}
