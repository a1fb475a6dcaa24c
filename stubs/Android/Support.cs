// Part of the stand-in of the Android host: the support libraries (AppCompat, RecyclerView, SwipeRefreshLayout, fragments) as the app calls them.
using System;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Android.App.Fragment
    {
    }
}

namespace Android.Support.V4.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context)
        {
        }

        public event EventHandler Refresh;

        public bool Refreshing { get; set; }

        public void SetColorSchemeResources(params int[] colorResIds)
        {
        }

        internal void Pull()
        {
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }

        internal override string Describe()
        {
            return Refreshing ? " refreshing" : "";
        }
    }
}

namespace Android.Support.V7.App
{
    using Android.Support.V7.Widget;

    public class AppCompatActivity : Activity
    {
        public ActionBar SupportActionBar { get; private set; }

        /// <summary>
        /// The framework FragmentManager is returned, while the support library keeps a separate
        /// manager of its own.
        /// </summary>
        public FragmentManager SupportFragmentManager => FragmentManager;

        public void SetSupportActionBar(Toolbar toolbar)
        {
            // The toolbar is ignored, and the title set on the new ActionBar goes to the
            // activity's Title, not to the toolbar as in AppCompat.
            SupportActionBar = new ActionBar(this);
        }
    }

    public sealed class ActionBar : Java.Lang.Object
    {
        readonly Activity activity;

        internal ActionBar(Activity activity)
        {
            this.activity = activity;
        }

        public string Title
        {
            get => activity.Title;
            set => activity.Title = value;
        }

        public void SetDisplayShowHomeEnabled(bool showHome)
        {
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }
    }
}

namespace Android.Support.V7.Widget
{
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        // A click on the toolbar is a click on its navigation (up) button.
        internal override void PerformClick()
        {
            NavigationClick?.Invoke(this, new NavigationClickEventArgs());
        }

        public sealed class NavigationClickEventArgs : EventArgs
        {
        }
    }

    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context)
        {
        }

        public bool HasFixedSize { get; set; }

        public void SetLayoutManager(LayoutManager layout)
        {
        }

        // Builds the rows once: the app sets a new adapter rather than notify a change.
        public void SetAdapter(Adapter adapter)
        {
            Clear();
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                // Every item gets its own holder, made with view type 0; Android asks
                // GetItemViewType and creates and binds only the rows on screen, recycling
                // holders.
                var holder = adapter.OnCreateViewHolder(this, 0);
                holder.LayoutPosition = holder.AdapterPosition = i;
                adapter.OnBindViewHolder(holder, i);
                AddChild(holder.ItemView);
            }
        }

        public int GetChildPosition(View child)
        {
            // Index among children, which here equals the adapter position because rows are added
            // in adapter order.
            return Children.IndexOf(child);
        }

        internal override string Describe()
        {
            return " rows=" + Children.Count;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }

            public int LayoutPosition { get; internal set; }

            public int AdapterPosition { get; internal set; }
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Vertical = 1;

        public LinearLayoutManager(Context context)
        {
        }

        public int Orientation { get; set; } = Vertical;
    }
}
