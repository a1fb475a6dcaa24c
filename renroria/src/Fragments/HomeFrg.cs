/*
 * Shows a fixed redirect page in a WebView with pull-to-refresh, a retry button and a
 * no-connection panel. OnCreateView inflates the layout, wires the controls and attaches a nested
 * WebViewClient. It then starts the load and sets rendering options by API level. The client hides
 * the WebView while each page loads. On finish it either shows the WebView after 400 ms or shows
 * the panel, depending on the connectivity plugin at that moment.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using renroria.Activities;
using Plugin.Connectivity;
using System;
using System.Text;
using Android.Support.V4.App;
using Android.Support.V4.Widget;

namespace renroria.Fragments
{
    public class HomeFrg : Android.Support.V4.App.Fragment, Android.Views.ViewTreeObserver.IOnScrollChangedListener
    {
        public View view;
        /// <summary>
        /// Static so the nested client can reach it; ProfileFrg declares its own statics with the
        /// same names, so the two fragments do not share these views.
        /// </summary>
        public static WebView WebviewMain;
        protected static SwipeRefreshLayout refreshLayout;
        WebViewClient webViewClient;

        public static LinearLayout ConnectionLinear;
        Button RetryBtn;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.fragment_home, container, false);
            // Kept in a public field as well as returned, so code holding the fragment can reach
            // the inflated layout.
            this.view = view;
            ConnectionLinear = (LinearLayout)view.FindViewById(Resource.Id.no_connection_linear);
            ConnectionLinear.Visibility = ViewStates.Gone;
            
            RetryBtn = (Button)view.FindViewById(Resource.Id.RetryBtn);
            RetryBtn.Click += RetryBtn_Click;

            refreshLayout = (SwipeRefreshLayout)view.FindViewById(Resource.Id.swipeRefreshLayout1);
            refreshLayout.SetColorSchemeResources(Android.Resource.Color.HoloBlueLight,
                Android.Resource.Color.HoloGreenLight,
                Android.Resource.Color.HoloOrangeLight,
                Android.Resource.Color.HoloRedLight);
            refreshLayout.Refresh += RefreshLayout_Refresh;

            WebviewMain = (WebView)view.FindViewById(Resource.Id.webView1);

            webViewClient = new MyWebViewClient(this);

            WebviewMain.SetWebViewClient(webViewClient);

            WebviewMain.Settings.JavaScriptEnabled = true;
            WebviewMain.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;

            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Context);
            // Only logged; the URL loaded below does not include the agent id.
            String currentAgent = prefs.GetString("AgentIDLogin", "");

            Console.WriteLine("AgentID " + currentAgent);
            // Starts the first load, which triggers OnPageStarted and so sets the spinner or the
            // panel.
            WebviewMain.LoadUrl("http://agentportal.example/redirect/index.html");

            //Optimized Acceleration Web Load (Hardware Rendering)
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
            {
                // chromium, enable hardware acceleration
                WebviewMain.Settings.SetRenderPriority(WebSettings.RenderPriority.High);
                // Hardware layer on KitKat (API 19) and later; earlier versions use the software
                // layer in the else branch.
                WebviewMain.SetLayerType(LayerType.Hardware, null);
                // No cache on these versions, so every reload from a swipe or retry goes back to
                // the network.
                WebviewMain.Settings.CacheMode = CacheModes.NoCache;
            }
            else
            {
                // older android version, disable hardware acceleration
                WebviewMain.SetLayerType(LayerType.Software, null);
            }


            return view;
        }

        private void RetryBtn_Click(object sender, EventArgs e)
        {
            // A button tap does not start the spinner the way a swipe does, so it is turned on
            // here before reloading.
            refreshLayout.Refreshing = true;
            WebviewMain.Reload();
        }

        private void RefreshLayout_Refresh(object sender, EventArgs e)
        {
            WebviewMain.Reload();
        }

        /// <summary>
        /// Empty body: a scroll-change notification delivered here does nothing.
        /// </summary>
        public void OnScrollChanged()
        {
        }

        class MyWebViewClient : WebViewClient
        {
            readonly HomeFrg context;
            public MyWebViewClient(HomeFrg context)
            {
                this.context = context;
            }
            public override void OnPageStarted(WebView view, String url, Android.Graphics.Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
                if (CrossConnectivity.Current.IsConnected == true)
                {
                    // Connected: spinner on and both views hidden until OnPageFinished picks which
                    // one to show.
                    refreshLayout.Refreshing = true;
                    WebviewMain.Visibility = ViewStates.Gone;
                    ConnectionLinear.Visibility = ViewStates.Gone;
                }
                else
                {
                    // Offline: the panel with the retry button appears at once, and the spinner is
                    // stopped.
                    refreshLayout.Refreshing = false;
                    WebviewMain.Visibility = ViewStates.Gone;
                    ConnectionLinear.Visibility = ViewStates.Visible;
                }

            }

            public override void OnPageFinished(WebView view, String url)
            {
                base.OnPageFinished(view, url);
                refreshLayout.Refreshing = false;
                if (CrossConnectivity.Current.IsConnected == true)
                {
                    ConnectionLinear.Visibility = ViewStates.Gone;
                    // The 400 ms delay keeps the page hidden briefly after the finish callback;
                    // the Handler posts to the UI thread's looper, where this callback runs.
                    new Handler().PostDelayed(() =>
                    {
                        WebviewMain.Visibility = ViewStates.Visible;
                    }, 400);
                }
                else
                {
                    // Connectivity is rechecked, so a connection lost during the load ends on the
                    // panel.
                    WebviewMain.Visibility = ViewStates.Gone;
                    ConnectionLinear.Visibility = ViewStates.Visible;
                }
            }
        }
    }
}
