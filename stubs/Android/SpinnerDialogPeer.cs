// Part of the stand-in of the Android host: the Java side of in.galaxyofandroid.spinerdialog.SpinnerDialog, written from the binding's calls.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Runtime
{
    // A searchable list dialog: a search box, the items that contain the typed text, and a close button.
    [Register("in/galaxyofandroid/spinerdialog/SpinnerDialog")]
    sealed class SpinnerDialogPeer
    {
        readonly Activity activity;
        readonly IList<string> items;
        readonly string title;
        readonly string closeTitle;
        object listener;

        public SpinnerDialogPeer(Activity activity, IList<string> items, string dialogTitle) : this(activity, items, dialogTitle, 0, null)
        {
        }

        public SpinnerDialogPeer(Activity activity, IList<string> items, string dialogTitle, int style) : this(activity, items, dialogTitle, style, null)
        {
        }

        public SpinnerDialogPeer(Activity activity, IList<string> items, string dialogTitle, string closeTitle) : this(activity, items, dialogTitle, 0, closeTitle)
        {
        }

        /// <summary>
        /// The style argument is dropped here; in the library it sets the dialog's window
        /// animations.
        /// </summary>
        public SpinnerDialogPeer(Activity activity, IList<string> items, string dialogTitle, int style, string closeTitle)
        {
            this.activity = activity;
            this.items = items;
            title = dialogTitle;
            this.closeTitle = closeTitle;
        }

        public void bindOnSpinerListener(object onSpinerItemClick)
        {
            listener = onSpinerItemClick;
        }

        public void showSpinerDialog()
        {
            var dialog = new Dialog(activity);
            dialog.SetTitle(title);
            var search = new EditText(activity) { Id = AndroidHost.Id("searchBox", true) };
            var list = new ListView(activity) { Id = AndroidHost.Id("list", true) };
            var close = new Button(activity) { Id = AndroidHost.Id("close", true), Text = closeTitle ?? "Close" };
            var adapter = new Rows(activity, items);
            list.Adapter = adapter;
            search.TextChanged += () => adapter.Filter(search.Text);
            list.ItemClick += position =>
            {
                var index = adapter.Shown[position];
                JNIEnv.Call(listener, "onClick", new object[] { items[index], index });
                dialog.Dismiss();
            };
            close.Click += (sender, e) => dialog.Dismiss();
            var content = new LinearLayout(activity);
            content.AddChild(search);
            content.AddChild(list);
            content.AddChild(close);
            dialog.Content = content;
            dialog.Show();
        }

        sealed class Rows : BaseAdapter<string>
        {
            readonly Context context;
            readonly IList<string> items;

            public Rows(Context context, IList<string> items)
            {
                this.context = context;
                this.items = items;
                Filter("");
            }

            // Positions in the full list of the items shown.
            public List<int> Shown { get; private set; }

            public void Filter(string text)
            {
                Shown = Enumerable.Range(0, items.Count).Where(i => items[i].Contains(text, StringComparison.OrdinalIgnoreCase)).ToList();
                NotifyDataSetChanged();
            }

            public override string this[int position] => items[Shown[position]];

            public override int Count => Shown.Count;

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                return new TextView(context) { Id = AndroidHost.Id("text1", true), Text = this[position] };
            }
        }
    }
}
