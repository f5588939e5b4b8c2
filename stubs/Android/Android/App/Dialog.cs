// Stand-in for Android (Mono.Android): dialogs, kept by the device while they are shown.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        public Dialog(Context context) { Context = context; }
        /// <summary>
        /// The theme is ignored here; Android styles the dialog with it.
        /// </summary>
        public Dialog(Context context, int themeResId) : this(context) { }
        public Context Context { get; }
        public string Title { get; set; }
        public string Message { get; set; }
        public View View { get; set; }
        public bool Cancelable { get; set; } = true;
        public bool IsShowing { get; private set; }
        /// <summary>
        /// The owning activity's window, or null for another context; an Android dialog has a
        /// window of its own.
        /// </summary>
        public Window Window => (Context as Activity)?.Window;

        public void SetTitle(string title) => Title = title;
        public void SetMessage(string message) => Message = message;
        public void SetView(View view) => View = view;
        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetIcon(int resId) { }
        public virtual void Show() { IsShowing = true; Device.Device.Current?.ShowDialog(this); }
        public void Dismiss() { IsShowing = false; Device.Device.Current?.DismissDialog(this); }
        public void Cancel() => Dismiss();
        // Buttons in the order the device lists them; an empty list for a plain dialog.
        internal virtual IEnumerable<Button> Buttons => new Button[0];
    }

    public class AlertDialog : Dialog
    {
        readonly SortedDictionary<int, Button> buttons = new SortedDictionary<int, Button>();

        protected internal AlertDialog(Context context) : base(context) { }

        public Button GetButton(int whichButton) => buttons.TryGetValue(whichButton, out var b) ? b : null;
        internal override IEnumerable<Button> Buttons => buttons.Values;

        public void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            var button = new Button(Context) { Text = text };
            // As on Android, the listener runs, then the dialog goes.
            button.Click += (s, e) => { handler?.Invoke(this, new DialogClickEventArgs(which)); Dismiss(); };
            buttons[which] = button;
        }
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton((int)DialogButtonType.Positive, text, handler);
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) => SetButton((int)DialogButtonType.Negative, text, handler);

        public class Builder : Java.Lang.Object
        {
            AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder(Context context, int themeResId) : this(context) { }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetView(View view) { dialog.View = view; return this; }
            public Builder SetIcon(int resId) => this;
            public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
            // As on Android, each Create makes a new dialog with the builder's settings.
            public AlertDialog Create() { var made = dialog; dialog = new AlertDialog(made.Context) { Title = made.Title, Message = made.Message, View = made.View, Cancelable = made.Cancelable }; return made; }
            /// <summary>
            /// Shows the held dialog, so a later Create returns it again; Android's Show makes a
            /// new dialog each time.
            /// </summary>
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
        public ProgressDialog(Context context, int theme) : base(context) { }
        /// <summary>
        /// Indeterminate is ignored; Android sets the dialog's progress indeterminate with it.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var dialog = new ProgressDialog(context) { Title = title, Message = message };
            dialog.Show();
            return dialog;
        }
    }
}
