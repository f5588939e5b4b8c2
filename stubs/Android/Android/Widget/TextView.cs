// Stand-in for Android (Mono.Android): text views, buttons and image views holding their state.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }
        public TextView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public virtual string Text
        {
            get => text;
            set { var old = text; text = value ?? ""; OnTextSet(old); }
        }
        public string Hint { get; set; }
        public string Error { get; private set; }
        public float TextSize { get; set; } = 14;
        public GravityFlags Gravity { get; set; }

        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
        public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;

        // Set text: the text-changed listeners hear it as Android tells them.
        protected virtual void OnTextSet(string old)
        {
            // Android's setText raises a before-text-changed event ahead of these two; this stub
            // has no such event.
            TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(new Java.Lang.String(text), 0, old.Length, text.Length));
            AfterTextChanged?.Invoke(this, new Android.Text.AfterTextChangedEventArgs(new Device.Editable(text)));
        }
        /// <summary>
        /// The icon is ignored in this stub; Android shows it beside the error.
        /// </summary>
        public void SetError(string error, Android.Graphics.Drawables.Drawable icon) => Error = error;
        /// <summary>
        /// Empty in this stub: the color is ignored, whereas Android changes the color of the text.
        /// </summary>
        public void SetTextColor(Android.Graphics.Color color) { }
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) => TextSize = size;
        /// <summary>
        /// The buffer type is ignored, and BufferType has only Normal here; Android also has
        /// Spannable and Editable.
        /// </summary>
        public void SetText(string value, BufferType type) => Text = value;
        public void SetError(string error) => Error = error;

        public override string Describe()
        {
            var s = (Text.Length > 0 ? " \"" + Text + "\"" : "") + (!string.IsNullOrEmpty(Hint) ? " hint=\"" + Hint + "\"" : "");
            if (Error != null) s += " error=\"" + Error + "\"";
            return s + base.Describe();
        }

        public enum BufferType { Normal }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        // Editing the text clears the field's error, as Android's editor does.
        protected override void OnTextSet(string old) { SetError(null); base.OnTextSet(old); }
        public EditText(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        // The picture shown: a drawable resource id, or a bitmap or drawable object.
        public int ImageResource { get; private set; }
        public Java.Lang.Object Image { get; private set; }
        public int ImageAlpha { get; private set; } = 255;
        public ScaleType ImageScaleType { get; private set; }

        public void SetImageResource(int resId) { ImageResource = resId; Image = null; }
        public void SetAlpha(int alpha) => ImageAlpha = alpha;
        public void SetScaleType(ScaleType scaleType) => ImageScaleType = scaleType;
        public void SetImageBitmap(Android.Graphics.Bitmap bitmap) { Image = bitmap; ImageResource = 0; }
        // The picture as a drawable: a bitmap, or a drawable resource (a PNG resource is a bitmap, as on Android).
        public Android.Graphics.Drawables.Drawable Drawable =>
            Image is Android.Graphics.Bitmap b ? new Android.Graphics.Drawables.BitmapDrawable(b)
            : ImageResource == 0 ? null
            : Device.ResourceTable.DrawablePath(ImageResource).EndsWith(".xml") ? new Device.ResourceDrawable(ImageResource)
            : (Android.Graphics.Drawables.Drawable)new Android.Graphics.Drawables.BitmapDrawable(Android.Graphics.BitmapFactory.DecodeFile(Device.ResourceTable.DrawablePath(ImageResource)));

        public override string Describe()
        {
            var s = ImageResource != 0 ? " image=" + Device.ResourceTable.NameOf(ImageResource)
                : Image is Android.Graphics.Bitmap b ? " image=Bitmap " + b.Width + "x" + b.Height
                : Image != null ? " image=" + Image.GetType().Name : "";
            return s + (ImageAlpha != 255 ? " alpha=" + ImageAlpha : "") + base.Describe();
        }

        public sealed class ScaleType : Java.Lang.Object
        {
            readonly string name;
            ScaleType(string name) { this.name = name; }
            public override string ToString() => name;
            public static readonly ScaleType FitXy = new ScaleType("FIT_XY");
        }
    }

    // Named by the app only as a parameter type.
    public class SeekBar : View
    {
        public SeekBar(Context context) : base(context) { }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    public class Toast : Java.Lang.Object
    {
        public string Text { get; private set; }
        /// <summary>
        /// The context and duration are ignored in this stub; on Android the duration sets how long
        /// the toast stays shown.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { Text = text };
        public void Show() => Device.Device.Current?.ShowToast(Text);
    }

    // Views of a notification: their texts, picture and click.
    public class RemoteViews : Java.Lang.Object
    {
        public RemoteViews(string packageName, int layoutId) { LayoutId = layoutId; }
        public int LayoutId { get; }
        public readonly System.Collections.Generic.Dictionary<int, string> Texts = new System.Collections.Generic.Dictionary<int, string>();
        public readonly System.Collections.Generic.Dictionary<int, Android.App.PendingIntent> Clicks = new System.Collections.Generic.Dictionary<int, Android.App.PendingIntent>();
        public readonly System.Collections.Generic.Dictionary<int, Java.Lang.Object> Images = new System.Collections.Generic.Dictionary<int, Java.Lang.Object>();
        public void SetTextViewText(int viewId, string text) => Texts[viewId] = text;
        public void SetImageViewBitmap(int viewId, Android.Graphics.Bitmap bitmap) => Images[viewId] = bitmap;
        public void SetOnClickPendingIntent(int viewId, Android.App.PendingIntent pendingIntent) => Clicks[viewId] = pendingIntent;
    }
}
