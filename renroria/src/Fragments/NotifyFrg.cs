using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using Java.Lang;
using renroria.NotificationActivity;
using renroria.Models;
using renroria.TransferItemModule;
using renroria.Mergin;
using System.Collections.Generic;
using Android.Content.Res;

namespace renroria.Fragments
{
    /// <summary>
    /// Lists notifications in a RecyclerView and opens the selected one in its own activity.
    /// </summary>
    public class NotifyFrg : Android.Support.V4.App.Fragment
    {
        RecyclerView listView;
        RecyclerView.LayoutManager mLayoutManager;
        NotificationAdapter adapter;
        List<MdlNotification> listNotify;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.recyclerview_notification, container, false);

            listView = view.FindViewById<RecyclerView>(Resource.Id.listView);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The layout manager and adapter are rebuilt on every resume, so the list reloads each
            // time the fragment is shown.
            mLayoutManager = new LinearLayoutManager(this.Activity);
            ((LinearLayoutManager)mLayoutManager).Orientation = LinearLayoutManager.Vertical;
            listView.SetLayoutManager(mLayoutManager);
            listView.HasFixedSize = true;
            LoadData();
        }

        void LoadData()
        {
            // Always a single fixed entry with id 1.
            listNotify = GetFakeData();
            adapter = new NotificationAdapter(Context, listNotify);
            adapter.ItemClick += Adapter_ItemClick;
            listView.SetAdapter(adapter);
        }

        private void Adapter_ItemClick(object sender, int position)
        {
            // The position indexes listNotify, which is the same list given to the adapter, so the
            // two stay aligned.
            string title = listNotify[position].title;
            string subtitle = listNotify[position].subtitle;
            var intent = new Intent(this.Activity, typeof(NotificationViewActivity));

            intent.PutExtra("title", title);
            intent.PutExtra("subtitle", subtitle);

            ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(Activity).Edit();
            // One global "read" flag, not per notification. Any click marks everything as read.
            editor.PutBoolean("read", true);
            editor.Commit();
            editor.Apply();

            // These are static views on MainActivity, and they must already be inflated when an
            // item is clicked.
            MainActivity.CountImageIv.Visibility = ViewStates.Invisible;
            MainActivity.NotificationTV.Visibility = ViewStates.Invisible;

            Activity.StartActivity(intent);
        }


        private List<MdlNotification> GetFakeData()
        {
            return new List<MdlNotification>
            {
                new MdlNotification{id = 1, title = "Welcome to CALRONO", subtitle = "Thank you for using our service - CALRONO"}
            };


        }

    }
}
