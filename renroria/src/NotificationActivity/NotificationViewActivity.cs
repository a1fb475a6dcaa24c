/*
 * Shows one notification on its own screen. The title and subtitle come from the starting intent's
 * "title" and "subtitle" string extras, and the toolbar's up arrow finishes the activity to return
 * to the previous screen.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using renroria.Models;

namespace renroria.NotificationActivity
{
    [Activity(Label = "Notification")]
    public class NotificationViewActivity : AppCompatActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;

        TextView tvTitle;
        TextView tvSubTitle;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.notification_custom_view);


            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayShowHomeEnabled(true);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }

            // The toolbar's navigation click is handled directly, so the up arrow does not depend
            // on a declared parent activity.
            toolbar.NavigationClick += Toolbar_NavigationClick;

            tvTitle = FindViewById<TextView>(Resource.Id.TitleTV);
            tvSubTitle = FindViewById<TextView>(Resource.Id.sub_TitleTV);

            string title = Intent.GetStringExtra("title");
            string subtitle = Intent.GetStringExtra("subtitle");
            tvTitle.Text = title;
            tvSubTitle.Text = subtitle;
        }

        void Toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {

            // Finish removes this screen instead of starting another, so the screen that opened it
            // is shown again.
            this.Finish();
        }
    }
}
