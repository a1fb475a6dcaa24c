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

    public class FragmentManager : Android.App.FragmentManager
    {
        internal FragmentManager(Activity owner) : base(owner)
        {
        }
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
        V4.App.FragmentManager supportFragmentManager;

        public ActionBar SupportActionBar { get; private set; }

        public V4.App.FragmentManager SupportFragmentManager => supportFragmentManager ??= new V4.App.FragmentManager(this);

        public void SetSupportActionBar(Toolbar toolbar)
        {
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
    using System.Collections.Generic;

    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }

        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        // A click on the toolbar is a click on its navigation (up) button.
        public override bool PerformClick()
        {
            NavigationClick?.Invoke(this, new NavigationClickEventArgs());
            return NavigationClick != null;
        }

        public sealed class NavigationClickEventArgs : EventArgs
        {
        }
    }

    public class RecyclerView : ViewGroup
    {
        Adapter adapter;

        public RecyclerView(Context context) : base(context)
        {
        }

        public bool HasFixedSize { get; set; }

        internal LayoutManager Layout { get; private set; }

        public void SetLayoutManager(LayoutManager layout)
        {
            Layout = layout;
        }

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null)
            {
                this.adapter.Changed -= Rebuild;
            }
            this.adapter = adapter;
            adapter.Changed += Rebuild;
            Rebuild();
        }

        public int GetChildPosition(View child)
        {
            return Children.IndexOf(child);
        }

        void Rebuild()
        {
            Clear();
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var holder = adapter.OnCreateViewHolder(this, 0);
                holder.LayoutPosition = holder.AdapterPosition = i;
                adapter.OnBindViewHolder(holder, i);
                AddChild(holder.ItemView);
            }
        }

        internal override string Describe()
        {
            return " rows=" + Children.Count;
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal event Action Changed;

            public abstract int ItemCount { get; }

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            public void NotifyDataSetChanged()
            {
                Changed?.Invoke();
            }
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
