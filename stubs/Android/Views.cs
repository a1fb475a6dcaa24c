// Part of the stand-in of the Android host: the view tree, layout inflation and the widgets the app's layouts and code use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum LayerType
    {
        Software,
        Hardware
    }

    public enum ScrollbarStyles
    {
        OutsideOverlay
    }

    public enum SoundEffects
    {
        NavigationUp
    }

    public enum WindowFeatures
    {
        NoTitle = 1
    }

    public sealed class Window : Java.Lang.Object
    {
        public void RequestFeature(WindowFeatures featureId)
        {
        }
    }

    public static class ViewTreeObserver
    {
        public interface IOnScrollChangedListener
        {
            void OnScrollChanged();
        }
    }

    public class View : Java.Lang.Object
    {
        IOnClickListener clickListener;

        public View(Context context)
        {
            Context = context;
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public event EventHandler Click;

        public Context Context { get; }

        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public Java.Lang.Object Tag { get; set; }

        internal ViewGroup Parent { get; set; }

        internal Color? Background { get; private set; }

        public bool HasOnClickListeners => Click != null || clickListener != null;

        public void SetOnClickListener(IOnClickListener l)
        {
            clickListener = l;
        }

        internal virtual void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            clickListener?.OnClick(this);
            (Parent as Android.Widget.ListView)?.RowClicked(this);
        }

        public void SetBackgroundColor(Color color)
        {
            Background = color;
        }

        public bool RequestFocus()
        {
            // Focus never moves; the answer comes from visibility alone, while Android also
            // requires the view to be focusable and laid out.
            return Visibility == ViewStates.Visible;
        }

        public void PlaySoundEffect(SoundEffects soundConstant)
        {
        }

        public View FindViewById(int id)
        {
            if (Id == id)
            {
                return this;
            }
            return (this as ViewGroup)?.Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        // What the host's `screen` prints after the view's id and type.
        internal virtual string Describe()
        {
            return "";
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new();

        public ViewGroup(Context context) : base(context)
        {
        }

        internal void AddChild(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        internal void Clear()
        {
            Children.Clear();
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly Dictionary<string, Type> viewTypes = typeof(View).Assembly.GetTypes()
            .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract).ToDictionary(t => t.Name);
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        // The app never attaches here: it passes a null root or attachToRoot false.
        public View Inflate(int resource, ViewGroup root, bool attachToRoot = false)
        {
            // Root and attachToRoot are ignored, and only android:id, android:text and
            // android:visibility are read; Android applies every attribute and layout parameter.
            return Build(AndroidHost.Layout(resource));
        }

        View Build(XElement element)
        {
            var name = element.Name.LocalName;
            // Matched by simple class name, so a fully qualified support widget tag such as
            // android.support.v7.widget.Toolbar maps to Toolbar; an unknown tag throws
            // InvalidOperationException here, where Android throws InflateException.
            if (!viewTypes.TryGetValue(name[(name.LastIndexOf('.') + 1)..], out var type))
            {
                throw new InvalidOperationException("layout element <" + name + "> has no stand-in view");
            }
            var view = (View)Activator.CreateInstance(type, context);
            var id = (string)element.Attribute(android + "id");
            if (id != null)
            {
                // Keeps the text after the slash: "@+id/title" is looked up as "title".
                view.Id = AndroidHost.Id(id[(id.IndexOf('/') + 1)..]);
            }
            if (view is Android.Widget.TextView text && element.Attribute(android + "text") is XAttribute literal)
            {
                // The attribute text is set as it stands; a resource reference such as
                // "@string/name" is not resolved as Android would resolve it.
                text.Text = literal.Value;
            }
            var visibility = (string)element.Attribute(android + "visibility");
            view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            foreach (var child in element.Elements())
            {
                ((ViewGroup)view).AddChild(Build(child));
            }
            return view;
        }
    }
}

namespace Android.Text
{
    // Held only because the app writes `using Android.Text;` without calling into it.
    static class Placeholder
    {
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum ToastLength
    {
        Short
    }

    public sealed class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // Context and duration are ignored; Show records the text in AndroidHost.Toasts
            // instead of displaying it.
            return new Toast(text);
        }

        public void Show()
        {
            AndroidHost.Toasts.Add(text);
        }
    }

    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context)
        {
        }

        internal event Action TextChanged;

        public string Text
        {
            get => text;
            set
            {
                var changed = text != (value ?? "");
                text = value ?? "";
                if (changed)
                {
                    // Any change of text clears the error, a programmatic set included; Android
                    // clears it only when key events change the text.
                    Error = null;
                    TextChanged?.Invoke();
                }
            }
        }

        public string Error { get; private set; }

        public void SetError(string error, Drawable icon)
        {
            // The icon is ignored; only the message is kept.
            Error = error;
        }

        internal override string Describe()
        {
            return " \"" + Text + "\"" + (Error == null ? "" : " error=\"" + Error + "\"");
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        bool isChecked;

        public CompoundButton(Context context) : base(context)
        {
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                }
            }
        }

        internal override string Describe()
        {
            return base.Describe() + (Checked ? " [x]" : " [ ]");
        }

        public sealed class CheckedChangeEventArgs : EventArgs
        {
            internal CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }

        public virtual bool HasStableIds => false;

        public virtual Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            Changed?.Invoke();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    // The rows of a list or spinner, built through the adapter's GetView and rebuilt when its data changes.
    public abstract class AdapterView : ViewGroup
    {
        BaseAdapter adapter;

        protected AdapterView(Context context) : base(context)
        {
        }

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                // A null adapter throws NullReferenceException here, while Android accepts null to
                // empty the list.
                adapter.Changed += Rebuild;
                Rebuild();
            }
        }

        protected virtual void Rebuild()
        {
            Clear();
            for (int i = 0; i < adapter.Count; i++)
            {
                // Every row is built at once with no convertView, so GetView never gets a view to
                // reuse, unlike Android, which builds only visible rows and recycles them.
                AddChild(adapter.GetView(i, null, this));
            }
        }

        internal override string Describe()
        {
            return " rows=" + Children.Count;
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context)
        {
        }

        internal event Action<int> ItemClick;

        internal void RowClicked(View row)
        {
            ItemClick?.Invoke(Children.IndexOf(row));
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context)
        {
        }

        public int SelectedItemPosition { get; private set; } = -1;

        internal void SetSelection(int position)
        {
            SelectedItemPosition = position >= 0 && position < Children.Count ? position : throw new ArgumentOutOfRangeException(nameof(position));
        }

        protected override void Rebuild()
        {
            base.Rebuild();
            SelectedItemPosition = Children.Count == 0 ? -1 : Math.Clamp(SelectedItemPosition, 0, Children.Count - 1);
        }

        internal override string Describe()
        {
            return base.Describe() + " selected=" + SelectedItemPosition
                + (SelectedItemPosition < 0 ? "" : " \"" + string.Join(" ", Texts(Children[SelectedItemPosition])) + "\"");
        }

        static IEnumerable<string> Texts(View view)
        {
            var own = view is TextView t ? new[] { t.Text } : Enumerable.Empty<string>();
            return own.Concat((view as ViewGroup)?.Children.SelectMany(Texts) ?? Enumerable.Empty<string>());
        }
    }
}
