// Stand-in for Android (Mono.Android): android.text text-change events and editable text.
using System;

namespace Android.Text
{
    /// <summary>
    /// Adds no members to ICharSequence here, unlike Android's Editable, which adds append, insert,
    /// delete, replace and clear.
    /// </summary>
    public interface IEditable : Java.Lang.ICharSequence
    {
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int beforeCount, int afterCount)
        {
            Text = text; Start = start; BeforeCount = beforeCount; AfterCount = afterCount;
        }

        public Java.Lang.ICharSequence Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }

        public IEditable Editable { get; }
    }
}
