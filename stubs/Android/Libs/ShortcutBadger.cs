// Stand-in for XamarinShortcutBadger / ShortcutBadgerBinding (the unread count on the launcher
// icon): the device keeps the count; nothing is drawn.
namespace XamarinShortcutBadger
{
    using Android.Content;

    public static class Badger
    {
        // The count on the app's launcher icon.
        public static int Count { get; internal set; }

        public static void Remove(Context context) => Count = 0;
    }
}

namespace ShortcutBadgerBinding
{
    // Present for the app's using directive; the app calls Badger.
    public static class ShortcutBadger
    {
    }
}
