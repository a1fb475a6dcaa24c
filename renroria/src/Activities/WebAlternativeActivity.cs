/*
 * Shows one portal page in a WebView. The page is picked by a numeric string extra under the TAG
 * key, and the AgentID extra is appended as the id query value. OnCreate wires the toolbar, a
 * retry button and a pull-to-refresh layout, then picks the title and URL in one switch; retry and
 * refresh both reload the current page. The nested client sets visibility around each load: it
 * hides the WebView while loading. On finish it either shows the WebView after a short delay or
 * shows the no-connection panel, depending on the connectivity plugin's state at that moment. The
 * WebView, refresh layout and panel are static fields, which is how the nested client reaches
 * them.
 */
using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using renroria.Fragments;
using Plugin.Connectivity;
using Android.Support.V4.Widget;

namespace renroria.Activities
{
    [Activity(Label = "Web View", Theme = "@style/AppTheme")]
    public class WebAlternativeActivity : AppCompatActivity
    {
        /// <summary>
        /// Doubles as the intent extra key holding the page selector; MenuFrg puts the same
        /// literal, "WebAlternative", when it starts this activity.
        /// </summary>
        public const string TAG = "WebAlternative";

        Android.Support.V7.Widget.Toolbar toolbar;
        /// <summary>
        /// Read from the intent in OnCreate and appended to every URL; if the extra is absent, C#
        /// concatenates null as empty and the URL ends in "id=".
        /// </summary>
        public string AgentID;
        /// <summary>
        /// Static so MyWebViewClient can reach the view; each OnCreate overwrites it along with
        /// refreshLayout and ConnectionLinear, so the client acts on the views of the most recently
        /// created instance.
        /// </summary>
        public static WebView WebviewMain;
        protected static SwipeRefreshLayout refreshLayout;
        WebViewClient webViewClient;
        public static LinearLayout ConnectionLinear;
        Button RetryBtn;
        ISharedPreferences prefs;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.inner_activity);
            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);

            SetSupportActionBar(toolbar);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayShowHomeEnabled(true);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }

            // The up arrow finishes this activity rather than navigating to a declared parent,
            // returning to whichever screen started it.
            toolbar.NavigationClick += Toolbar_NavigationClick;

            ConnectionLinear = (LinearLayout)FindViewById(Resource.Id.no_connection_linear);
            // Starts hidden; only the client callbacks show it, when a load starts or ends while
            // offline.
            ConnectionLinear.Visibility = ViewStates.Gone;

            RetryBtn = (Button)FindViewById(Resource.Id.RetryBtn);
            RetryBtn.Click += RetryBtn_Click;

            refreshLayout = (SwipeRefreshLayout)FindViewById(Resource.Id.swipeRefreshLayout1);
            refreshLayout.SetColorSchemeResources(Android.Resource.Color.HoloBlueLight,
                Android.Resource.Color.HoloGreenLight,
                Android.Resource.Color.HoloOrangeLight,
                Android.Resource.Color.HoloRedLight);
            // A swipe starts the spinner itself, so the handler only reloads; the retry button has
            // to set it by hand.
            refreshLayout.Refresh += RefreshLayout_Refresh;

            WebviewMain = (WebView)FindViewById(Resource.Id.webView1);

            webViewClient = new MyWebViewClient(this);

            WebviewMain.SetWebViewClient(webViewClient);

            // JavaScript is off by default in a WebView, so pages that rely on scripts would not
            // run without this.
            WebviewMain.Settings.JavaScriptEnabled = true;
            WebviewMain.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;

            // Used only for the AgentLevel check in case "3".
            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            AgentID = this.Intent.GetStringExtra("AgentID");

            string rowValue = this.Intent.GetStringExtra(TAG);
            // No default branch: a missing or unrecognised value keeps the activity label as title
            // and starts no load, so neither client callback runs and no spinner or panel appears.
            switch (rowValue)
            {
                case "2":
                    SupportActionBar.Title = "My Recruited Agents";
                    WebviewMain.LoadUrl("http://agentportal.example/v2/search.aspx?id="+AgentID);
                    break;
                case "3":
                    SupportActionBar.Title = "Sales Order";
                    // Exact string match: the "Non-Stock Agent (L0)" level gets landing1, and any
                    // other level, including a missing preference, gets landing.
                    if (prefs.GetString("AgentLevel", "") == "Non-Stock Agent (L0)")
                    {
                        WebviewMain.LoadUrl("http://agentportal.example/soapp/landing1.aspx?id=" + AgentID);
                    }
                    else
                    {
                        WebviewMain.LoadUrl("http://agentportal.example/soapp/landing.aspx?id=" + AgentID);
                    }
                    break;
                case "4":
                    SupportActionBar.Title = "Recruit New Agent";
                    WebviewMain.LoadUrl("http://agentportal.example/v2/recruitagent.aspx?id=" + AgentID);
                    break;
                case "5":
                    SupportActionBar.Title = "Scan QR Attendence";
                    WebviewMain.LoadUrl("http://agentportal.example/v2/scanqrattendance.aspx?id=" + AgentID);
                    break;
                case "6":
                    SupportActionBar.Title = "My Stock On Hand";
                    WebviewMain.LoadUrl("http://agentportal.example/v2/stock.aspx?id=" + AgentID);
                    break;
                case "7":
                    SupportActionBar.Title = "My Outgoing Sales";
                    WebviewMain.LoadUrl("http://agentportal.example/v2/outgoing_sales.aspx?id=" + AgentID);
                    break;
                case "8":
                    SupportActionBar.Title = "My Incoming Sales";
                    WebviewMain.LoadUrl("http://agentportal.example/v2/incoming_sales.aspx?id=" + AgentID);
                    break;
                case "9":
                    SupportActionBar.Title = "Agent & Distributor Agreement";
                    WebviewMain.LoadUrl("http://agentportal.example/v2/agreement.aspx?id=" + AgentID);
                    break;
                case "10":
                    SupportActionBar.Title = "Sales Kit";
                    WebviewMain.LoadUrl("http://agentportal.example/v2/EditData.aspx?id=" + AgentID);
                    break;
                case "11":
                    SupportActionBar.Title = "Sales Performance";
                    WebviewMain.LoadUrl("http://agentportal.example/v2/SalesPerformance.aspx?id=" + AgentID);
                    break;
            }
        }

        private void Toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            Finish();
        }
        private void RetryBtn_Click(object sender, EventArgs e)
        {
            // Set by hand because a button tap, unlike a swipe, does not start the spinner;
            // OnPageStarted then keeps it on, or clears it if offline.
            refreshLayout.Refreshing = true;
            WebviewMain.Reload();
        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }

        class MyWebViewClient : WebViewClient
        {
            readonly WebAlternativeActivity context;
            public MyWebViewClient(WebAlternativeActivity context)
            {
                this.context = context;
            }
            public override void OnPageStarted(WebView view, String url, Android.Graphics.Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                if (CrossConnectivity.Current.IsConnected == true)
                {
                    // Connected: spinner on and both views hidden until OnPageFinished decides
                    // which one to show.
                    refreshLayout.Refreshing = true;
                    WebviewMain.Visibility = ViewStates.Gone;
                    ConnectionLinear.Visibility = ViewStates.Gone;
                }
                else
                {
                    // Offline: the panel with the retry button is shown at once, even though the
                    // WebView is still loading.
                    refreshLayout.Refreshing = false;
                    WebviewMain.Visibility = ViewStates.Gone;
                    ConnectionLinear.Visibility = ViewStates.Visible;
                }
            }

            public override void OnPageFinished(WebView view, String url)
            {
                base.OnPageFinished(view, url);
                // Cleared in both branches, so the spinner stops whenever the WebView reports the
                // load finished.
                refreshLayout.Refreshing = false;
                if (CrossConnectivity.Current.IsConnected == true)
                {
                    ConnectionLinear.Visibility = ViewStates.Gone;
                    // Keeps the WebView hidden for 400 ms after the finish callback before showing
                    // it; the Handler binds to the calling thread's looper, the UI thread for
                    // WebViewClient callbacks, so the view change runs there.
                    new Handler().PostDelayed(() =>
                    {
                        WebviewMain.Visibility = ViewStates.Visible;
                    }, 400);
                }
                else
                {
                    // Connectivity is checked again at finish, so a connection lost during the
                    // load ends with the panel shown and the WebView hidden.
                    WebviewMain.Visibility = ViewStates.Gone;
                    ConnectionLinear.Visibility = ViewStates.Visible;
                }
            }
        }
    }
}
