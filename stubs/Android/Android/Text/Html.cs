// Stand-in for Android (Mono.Android): android.text.Html, turning HTML into its plain text.
using System.Net;
using System.Text.RegularExpressions;

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    public static class Html
    {
        static readonly Regex dropped = new Regex(@"<(head|script|style|title)\b.*?</\1\s*>|<!--.*?-->", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex lineBreak = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
        static readonly Regex paragraph = new Regex(@"</?(p|div|h[1-6]|ul|ol|li)\b[^>]*>", RegexOptions.IgnoreCase);
        static readonly Regex tag = new Regex(@"<[^>]*>");
        static readonly Regex space = new Regex(@"[ \t\r\n\f]+");

        // The text a reader sees: tags dropped, white space folded, <br> a new line, a paragraph
        // or block set apart by a blank line, entities decoded.
        public static ISpanned FromHtml(string source)
        {
            string text = dropped.Replace(source, "");
            text = space.Replace(text, " ");
            text = lineBreak.Replace(text, "\n");
            text = paragraph.Replace(text, "\n\n");
            text = tag.Replace(text, "");
            text = Regex.Replace(text, @" ?\n ?", "\n");
            text = Regex.Replace(text, @"\n{3,}", "\n\n").Trim(' ', '\n');
            return new SpannedString(WebUtility.HtmlDecode(text));
        }
    }

    public class SpannedString : Java.Lang.Object, ISpanned
    {
        readonly string text;

        public SpannedString(string text) { this.text = text ?? ""; }

        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public override string ToString() => text;
    }
}
