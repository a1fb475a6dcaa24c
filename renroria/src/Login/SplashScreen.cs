/*
 * A launcher screen that waits three seconds and then opens the login screen or the main activity.
 * It chooses by the "AgentTxt" and "PasswordTxt" preferences that the login screen writes. Only
 * when both are empty does it go to login; a single non-empty value leads to the main activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Widget;
using System;

namespace renroria.Login
{
    [Activity(Label = "CALRONO", NoHistory = false, MainLauncher = true, Icon = "@drawable/screen")]
    public class SplashScreen : AppCompatActivity
    {
        TextView versionText;
        /// <summary>
        /// Shared by OnResume and OnPause so that the pending route can be cancelled.
        /// </summary>
        readonly Handler handler = new Handler(Looper.MainLooper);

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.LoginThemScreen);
        }
        protected override void OnResume()
        {
            base.OnResume();
            ISharedPreferences preferences = PreferenceManager.GetDefaultSharedPreferences(this);
            // Read in OnResume, so returning to this screen reads the current values again.
            string agentID = preferences.GetString("AgentTxt", "");
            string password = preferences.GetString("PasswordTxt", "");

            handler.PostDelayed(() =>
            {
                //if no user login go to Login Screen
                if (agentID.Equals("") && password.Equals(""))
                {
                    this.FinishAffinity();
                    this.StartActivity(new Intent(this, typeof(LoginMainCALRONO)));

                }
                else
                {
                    this.FinishAffinity();
                    this.StartActivity(new Intent(this, typeof(Mergin.MainActivity)));

                }
            },3000);

            
        }
        protected override void OnPause()
        {
            base.OnPause();
            // Drops the delayed route when the screen leaves the foreground; OnResume posts it
            // again with a fresh three-second wait.
            handler.RemoveCallbacksAndMessages(null);
        }
  
    }
}
