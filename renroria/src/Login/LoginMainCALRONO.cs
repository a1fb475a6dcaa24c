/*
 * Signs an agent in against a web service and moves to the main activity on success. A button tap
 * checks that both fields are filled, shows a modal progress dialog and posts RunHttpWebRequest to
 * the main looper. That method sends a GET with the credentials and app version. It maps known
 * failure texts in the reply to a message under the form, and otherwise parses the reply as a JSON
 * list of AgenDetailsLogin. The first entry is copied into intent extras and default shared
 * preferences, the saved credentials are kept or blanked according to the remember checkbox, and a
 * success animation plays before the activity stack is replaced. GetAgentData and FetchJson are a
 * separate, blocking JSON fetch.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;


using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Com.Airbnb.Lottie;
using Java.Util;
using renroria.Mergin;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Json;
using renroria.Models;

namespace renroria.Login
{
    /// <summary>
    /// Declared without MainLauncher; SplashScreen starts it when the saved agent ID and password
    /// are both empty.
    /// </summary>
    [Activity(Label = "LoginMainCALRONO")]
    public class LoginMainCALRONO : AppCompatActivity
    {
        //Constant
        public const string AGENTID_TXT = "AgentTxt";
        public const string AGENTPASSWORD_TXT = "PasswordTxt";
        //for UI
        Button LoginBtn;

        EditText UsernameTxt;
        EditText PasswordTxt;
        CheckBox RememberCheckbox;
        TextView ValidatTxtview;

        TextView tvVersion;
        TextView tv_version;

        /// <summary>
        /// Created once in OnCreate and reused for every attempt. Each handled outcome in
        /// RunHttpWebRequest dismisses it.
        /// </summary>
        ProgressDialog progress;

        LottieAnimationView animationView;
        FrameLayout FrameLayoutLottie;
        LinearLayout LinearLoginAll;
        TextView ForgotpassLbl;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.AgentLoginDefault);

            UsernameTxt = FindViewById<EditText>(Resource.Id.usenameTxt_login);
            PasswordTxt = FindViewById<EditText>(Resource.Id.PasswordTxt_login);
            RememberCheckbox = FindViewById<CheckBox>(Resource.Id.RememberCheckbox);

            ForgotpassLbl = FindViewById<TextView>(Resource.Id.ForgotpassLbl); //Inactive Funtion

            tv_version = FindViewById<TextView>(Resource.Id.tv_version);

            FrameLayoutLottie = FindViewById<FrameLayout>(Resource.Id.FrameLayoutLottie);
            LinearLoginAll = FindViewById<LinearLayout>(Resource.Id.LinearLoginAll);

            ValidatTxtview = FindViewById<TextView>(Resource.Id.ValidatTxtview);
            LoginBtn = FindViewById<Button>(Resource.Id.LoginBtn);

            animationView = FindViewById<LottieAnimationView>(Resource.Id.animation_view);

            // The same version string is sent as APKNumber in the login request.
            tv_version.Text = "Ver. " + Constants.onVersionString(this);
            // The form starts visible and the animation frame hidden; a successful login swaps
            // them.
            LinearLoginAll.Visibility = ViewStates.Visible;
            FrameLayoutLottie.Visibility = ViewStates.Gone;

            ForgotpassLbl.Click += ForgotpassLbl_Click;
            LoginBtn.Click += LoginBtn_ClickAsync;
            #region Dailog
            progress = new ProgressDialog(this);
            progress.SetCancelable(false); // disable dailog dismiss by tapping outside of the dialog

            animationView.PlaySoundEffect(SoundEffects.NavigationUp);
            // The animation is only configured here, with looping off. It plays once, after a
            // successful login.
            animationView.Loop(false);
            animationView.SetAnimation("AnimLottie/account_success.json");

            #endregion
        }
        /// <summary>
        /// Not asynchronous itself: it validates on the UI thread and returns as soon as the
        /// request has been posted.
        /// </summary>
        private void LoginBtn_ClickAsync(object sender, EventArgs e)
        {
            UsernameTxt = FindViewById<EditText>(Resource.Id.usenameTxt_login);
            PasswordTxt = FindViewById<EditText>(Resource.Id.PasswordTxt_login);

            // Only an exactly empty field is rejected, so whitespace-only input goes to the
            // server. The agent ID is checked first, so when both fields are empty only it gets
            // the error.
            if (UsernameTxt.Text == "")
            {
                UsernameTxt.RequestFocus();
                UsernameTxt.SetError("Fill in your Agent Id", Android.Graphics.Drawables.Drawable.CreateFromPath("@drawable/error_agent"));
                return;
            }
            if (PasswordTxt.Text == "")
            {
                PasswordTxt.RequestFocus();
                PasswordTxt.SetError("Fill in your Password", Android.Graphics.Drawables.Drawable.CreateFromPath("@drawable/error_agent"));
                return;
            }
            ValidatTxtview.Visibility = ViewStates.Gone;

            // The values are captured before posting, so the request uses what was typed at tap
            // time.
            string AgentID = UsernameTxt.Text;
            string AgentPassword = PasswordTxt.Text;

            progress.SetTitle("Logging In");
            progress.SetMessage("Please wait while Checking your information...");
            // The dialog cannot be cancelled, so the user cannot tap again until RunHttpWebRequest
            // dismisses it.
            progress.Show();


            RememberCheckbox = FindViewById<CheckBox>(Resource.Id.RememberCheckbox);
            bool rememberMe;
            if (RememberCheckbox.Checked)
                rememberMe = true;
            else
                rememberMe = false;

            // Posting to the main looper runs the lambda on the UI thread after this handler
            // returns. Awaits inside it resume on that thread, which the view updates in
            // RunHttpWebRequest rely on.
            new Handler(Looper.MainLooper).Post(async () => { await RunHttpWebRequest(AgentID, AgentPassword, Constants.onVersionString(this), rememberMe); });
        }

        /// <summary>
        /// The outcome is decided in this order: network failure or abort, status code, blank body,
        /// known failure texts, then JSON parsing; only the last one leads to navigation. The ID
        /// and password are URL-escaped, while the version string is appended as is.
        /// </summary>
        private async Task RunHttpWebRequest(string agentID, string agentPassword, string versionName, bool rememberMe)
        {
            /*Online*/
            Uri uri = new Uri("http://agent-portal.example/LKSWS/LoginDefault.aspx?AgentCode=" + Uri.EscapeDataString(agentID) + "&password=" + Uri.EscapeDataString(agentPassword) + "&APKNumber=" + Constants.onVersionString(this) + "&App_OS=Android&Note_Login=Android Login");
            System.Console.WriteLine("APK Version : " + Constants.onVersionString(this));


            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
            httpWebRequest.ContentType = "text/html";
            httpWebRequest.Method = "GET";
            httpWebRequest.Timeout = 5000;

            try
            {
                // HttpWebRequest.Timeout does not apply to GetResponseAsync. A token that fires
                // after the same 5000 ms therefore calls Abort, and the aborted request surfaces
                // as a WebException that reaches the connection toast.
                using (new System.Threading.CancellationTokenSource(httpWebRequest.Timeout).Token.Register(httpWebRequest.Abort))
                using (HttpWebResponse httpResponse = await httpWebRequest.GetResponseAsync() as HttpWebResponse)
                {
                    if (httpResponse.StatusCode == HttpStatusCode.OK)
                    {

                        // The whole body is read as text first because it is either matched as a
                        // message or parsed as JSON.
                        string Responses = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                        // A blank body just closes the dialog, with no message shown.
                        if (string.IsNullOrWhiteSpace(Responses))
                        {
                            //Response Content Cannot be parsed.
                            progress.Dismiss();
                            progress.Hide();
                            return;
                        }
                        else
                        {
                            // Failure texts are matched by substring before parsing, so a reply
                            // containing one of them never reaches JsonConvert. Each shows a fixed
                            // message under the form and leaves the fields for another try.
                            if (Responses.Contains("Invalid Agent ID"))
                            {
                                progress.SetTitle("Login Failed");
                                progress.SetMessage("Please check you Agent ID and Password");
                                progress.Dismiss();
                                progress.Hide();
                                ValidatTxtview.Visibility = ViewStates.Visible;
                                ValidatTxtview.Text = "Please Check your Agent ID and Password";
                                return;
                            }
                            else if (Responses.Contains("User is already logged in"))
                            {
                                progress.SetTitle("Login Failed");
                                progress.SetMessage("Please logout from the other device");
                                progress.Dismiss();
                                progress.Hide();
                                ValidatTxtview.Visibility = ViewStates.Visible;
                                ValidatTxtview.Text = "User is already logged in from anouther device";
                                return;
                            }
                            else if (Responses.Contains("Please Update Your APK"))
                            {
                                progress.SetTitle("Login Failed");
                                progress.SetMessage("Please Update Your App");
                                progress.Dismiss();
                                progress.Hide();
                                ValidatTxtview.Visibility = ViewStates.Visible;
                                ValidatTxtview.Text = "Please Update Your App";
                                return;
                            }

                            Intent mainActivityIntent = new Intent(this, typeof(Mergin.MainActivity));
                            ISharedPreferencesEditor eUpdate = PreferenceManager.GetDefaultSharedPreferences(this).Edit();

                            string getMacAddress = GetMacAddress();
                            // Any reply not matched above is treated as a JSON array. A malformed
                            // body throws JsonException, and an empty array makes accLogin[0]
                            // throw ArgumentOutOfRangeException; both are caught below, closing
                            // the dialog with no message.
                            List<AgenDetailsLogin> accLogin = JsonConvert.DeserializeObject<List<AgenDetailsLogin>>(Responses);
                            //Handle Multiple Login

                            WebClient webclient = new WebClient();

                            // Builds a logout call carrying this device's wlan0 address and
                            // LoginStatus=Y.
                            Uri urilogout = new Uri("http://agent-portal.example/LKSWS/AgentLogout.aspx?AgentCode=" + accLogin[0].GroupCode + "&Password=" + Uri.EscapeDataString(agentPassword) + "&MacAddress=" + Uri.EscapeDataString(getMacAddress) + "&LoginStatus=Y");
                            var formData = new System.Collections.Specialized.NameValueCollection();
                            // Started without awaiting and with no completion handler, so login
                            // carries on whatever this request returns, and its errors are not
                            // seen here.
                            webclient.UploadValuesAsync(urilogout, "POST", formData);

                            //End Logout Process

                            mainActivityIntent.PutExtra("FullName", accLogin[0].FullName);
                            // Fields of the first entry go to MainActivity as extras. Updates and
                            // TC_Url are also stored in preferences below, so they outlive this
                            // intent.
                            mainActivityIntent.PutExtra("AgentCode", accLogin[0].AgentCode);
                            mainActivityIntent.PutExtra("Tel", accLogin[0].Tel);
                            mainActivityIntent.PutExtra("GroupCode", accLogin[0].GroupCode);
                            mainActivityIntent.PutExtra("AgentLevelCode", accLogin[0].AgentLevelCode);

                            mainActivityIntent.PutExtra("Updates", accLogin[0].Updates);
                            mainActivityIntent.PutExtra("TC_Url", accLogin[0].TC_Url);

                            eUpdate.PutString("Updates", accLogin[0].Updates);
                            eUpdate.PutString("TC_Url", accLogin[0].TC_Url);

                            //MultipleLogins
                            eUpdate.PutString("AgentCodeLoginLogout", accLogin[0].AgentCode);
                            eUpdate.PutString("AgentPassLoginLogout", PasswordTxt.Text);

                            eUpdate.PutString("AgentCodeCrashLogout", accLogin[0].AgentCode);
                            eUpdate.PutString("AgentPassCrashLogout", PasswordTxt.Text);

                            eUpdate.PutString("AgentIDLogin", accLogin[0].AgentCode);
                            eUpdate.PutString("AgentLevel", accLogin[0].AgentLevelCode);

                            eUpdate.PutString("AgentIDEveryLogin", accLogin[0].AgentCode);


                            System.Console.WriteLine("Login Agent ID : " + "");
                            // When remember is off, the ID and password keys are set to empty
                            // strings, which is the state SplashScreen treats as logged out, so
                            // the next launch shows this screen again.
                            if (rememberMe)
                            {
                                eUpdate.PutString(AGENTID_TXT, agentID);
                                eUpdate.PutString(AGENTPASSWORD_TXT, agentPassword);
                                eUpdate.PutBoolean("rememberMe", rememberMe);
                            }
                            else
                            {

                                eUpdate.PutString(AGENTID_TXT, "");
                                eUpdate.PutString(AGENTPASSWORD_TXT, "");
                                eUpdate.PutBoolean("rememberMe", false);
                            }
                            // Commit writes synchronously, so the values are saved before the
                            // delayed start of MainActivity.
                            eUpdate.Commit();
                            eUpdate.Apply();

                            progress.Dismiss();
                            progress.Hide();


                            // Hides the form and shows the animation frame, so the success
                            // animation plays on its own.
                            LinearLoginAll.Visibility = ViewStates.Gone;
                            FrameLayoutLottie.Visibility = ViewStates.Visible;
                            animationView.PlayAnimation();

                            // The 2500 ms delay gives the animation time to play. FinishAffinity
                            // then finishes this activity and those below it in the task, so
                            // pressing back from MainActivity does not return here.
                            new Handler(Looper.MainLooper).PostDelayed(() =>
                            {
                                this.FinishAffinity();
                                this.StartActivity(mainActivityIntent);
                            }, 2500);
                            return;
                        }
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.RequestTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout:", ToastLength.Short).Show();

                        progress.Dismiss();
                        progress.Hide();
                        return;
                    }
                    else if (httpResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                    {
                        Toast.MakeText(this, "Connection Timeout:" + httpResponse.StatusCode.ToString(), ToastLength.Short).Show();
                        progress.Dismiss();
                        progress.Hide();
                        return;
                    }
                    else
                    {
                        // Any other status closes the dialog without a message.
                        progress.Dismiss();
                        progress.Hide();
                        return;
                    };


                }
            }
            catch (WebException e)
            {
                // Covers name-resolution and connection failures as well as the abort from the
                // timeout token; all show the same message.
                progress.Dismiss();
                progress.Hide();
                Toast.MakeText(this, "Connection Timeout: Check your internet connection", ToastLength.Short).Show();
            }
            catch (Exception e) when (e is JsonException || e is ArgumentOutOfRangeException)
            {
                //Response Content Cannot be parsed.
                progress.Dismiss();
                progress.Hide();
            }
        }

        /// <summary>
        /// A blocking fetch of agent data as JSON for the given credentials, with both escaped into
        /// the query. It holds the caller until the whole reply is parsed, and network or parse
        /// errors go to the caller, since nothing here catches them.
        /// </summary>
        public static JsonValue GetAgentData(string AgentID, string AgentPassword)
        {
            return FetchJson("http://agent-portal.example/LKSWS/GetAgentDataDefault.aspx?AgentCode=" + Uri.EscapeDataString(AgentID) + "&password=" + Uri.EscapeDataString(AgentPassword));
        }
        private static JsonValue FetchJson(string url)
        {
            // No timeout is set, so the default HttpWebRequest timeout applies.
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
            httpWebRequest.ContentType = "application/json";
            httpWebRequest.Method = "GET";

            // Send the request to the server and wait for the response:
            using (WebResponse response = httpWebRequest.GetResponse())
            {
                // Get a stream representation of the HTTP web response:
                using (Stream stream = response.GetResponseStream())
                {
                    // Parses straight from the stream. The value is logged and returned, and both
                    // using blocks close the stream and response on return.
                    JsonValue jsonDoc = System.Json.JsonValue.Load(stream);
                    Console.Out.WriteLine("Response: {0}", jsonDoc.ToString());
                    return jsonDoc;
                }
            }
        }


        /// <summary>
        /// Returns the hardware address of the first interface whose name contains "wlan0", as
        /// colon-separated uppercase hex pairs; for example, bytes 0x0A, 0x1B, 0xFF give
        /// "0A:1B:FF". Interfaces without an address are skipped. If none qualifies, or anything
        /// throws (an empty address makes Remove throw), the fixed string is returned.
        /// </summary>
        private string GetMacAddress()
        {
            string MacAddress = string.Empty;
            try
            {
                // The Java enumeration is turned into a list so that C# can iterate it; the items
                // come back untyped and are cast on use.
                foreach (var netIface in (System.Collections.IEnumerable)Java.Util.Collections.List(Java.Net.NetworkInterface.NetworkInterfaces))
                {
                    if ((netIface as Java.Net.NetworkInterface).Name.Contains("wlan0"))
                    {
                        byte[] hardwareAddress = (netIface as Java.Net.NetworkInterface).GetHardwareAddress();
                        if (hardwareAddress != null)
                        {
                            StringBuilder res1 = new StringBuilder();
                            foreach (byte b in hardwareAddress)
                            {
                                string hex = string.Empty;
                                hex = (b & 0xFF).ToString("X2") + ":";
                                if (hex.Length == 1)
                                {
                                    hex.Insert(0, "0");
                                }
                                res1.Append(hex);
                            }
                            // Drops the colon added after the last byte.
                            return res1.ToString().Remove(res1.Length - 1);
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                return "02:00:00:00:00:00";
            }


            return "02:00:00:00:00:00";

        }

        private void ForgotpassLbl_Click(object sender, EventArgs e)
        {

        }
    }
}
