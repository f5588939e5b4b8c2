// Stand-in for Android: a drawable resource (Resources/drawable/NAME) set on a view, and editable text.
namespace Android.Device
{
    public class ResourceDrawable : Android.Graphics.Drawables.Drawable
    {
        public ResourceDrawable(int id) { Id = id; }
        public int Id { get; }
        public override string ToString() => ResourceTable.NameOf(Id);
    }

    public class Editable : Java.Lang.Object, Android.Text.IEditable
    {
        readonly string text;
        public Editable(string text) { this.text = text; }
        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public override string ToString() => text;
    }
}
