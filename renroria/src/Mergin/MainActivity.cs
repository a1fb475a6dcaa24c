/*
 * Shows the main screen, where four text views in a navigation row each swap a new home, menu,
 * notification or profile fragment into one content frame; home is shown first. On every resume,
 * the shared preference flag "read" decides whether the notification badge image and its text are
 * shown, and both stay visible until that flag is true.
 */
using Android.App;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using renroria.Fragments;

namespace renroria.Mergin
{
    [Activity(Label = "CALRONO", Theme = "@style/AppTheme")]
    public class MainActivity : AppCompatActivity
    {
        /// <summary>
        /// These are static, so they are reachable without an instance and point at the views of
        /// the most recently created instance.
        /// </summary>
        public static ImageView CountImageIv;
        public static TextView NotificationTV;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_main);

            CountImageIv = FindViewById<ImageView>(Resource.Id.CountImageIv);
            NotificationTV = FindViewById<TextView>(Resource.Id.NotificationTV);

            FindViewById<TextView>(Resource.Id.nav_home).Click += (sender, e) => ShowFragment(new HomeFrg());
            FindViewById<TextView>(Resource.Id.nav_menu).Click += (sender, e) => ShowFragment(new MenuFrg());
            FindViewById<TextView>(Resource.Id.nav_notification).Click += (sender, e) => ShowFragment(new NotifyFrg());
            FindViewById<TextView>(Resource.Id.nav_profile).Click += (sender, e) => ShowFragment(new ProfileFrg());

            ShowFragment(new HomeFrg());
        }

        protected override void OnResume()
        {
            base.OnResume();
            bool read = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("read", false);
            // Invisible rather than Gone, so the badge keeps its space in the layout.
            CountImageIv.Visibility = read ? ViewStates.Invisible : ViewStates.Visible;
            NotificationTV.Visibility = read ? ViewStates.Invisible : ViewStates.Visible;
        }

        void ShowFragment(Android.Support.V4.App.Fragment fragment)
        {
            // Replace drops the fragment the frame held, and the transaction is not added to the
            // back stack, so Back does not return to the previous tab.
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.content_frame, fragment).Commit();
        }
    }
}
