/*
 * Checks MainActivity's bottom tabs, the home web page's offline panel, the menu entries that open
 * portal pages, and the notification badge. StartMain seeds the login ID and the agent level
 * before the activity starts. In these tests that level decides which menu entries show and which
 * sales order page opens. Page checks match the url text that the host's screen dump prints for
 * each web view.
 */
using Android.App;
using Android.Views;
using renroria.Activities;
using renroria.Fragments;
using renroria.Mergin;
using renroria.NotificationActivity;
using renroria.TransferItemModule;
using Xunit;

namespace renroria.Tests
{
    public class MainScreenTests : AppTest
    {
        /// <summary>
        /// The default is the stock agent level; non-stock tests pass their own level.
        /// </summary>
        void StartMain(string level = "Stock Agent (L1)")
        {
            Start(typeof(MainActivity), ("AgentIDLogin", "A1001"), ("AgentLevel", level));
            AndroidHost.RunFor(50);
        }

        [Fact]
        public void TabsShowHomeFirstThenMenuNotificationsAndProfile()
        {
            StartMain();
            RunUntil(() => Shown("webView1"));
            Assert.Contains("webView1 WebView url=http://agentportal.example/redirect/index.html", AndroidHost.Screen());
            // The badge count and text show while the welcome notification is still unread.
            Assert.True(Shown("CountImageIv") && Shown("NotificationTV"));

            AndroidHost.Click("nav_menu");
            Assert.True(Shown("transfer_item") && Shown("sales_performance"));
            Assert.False(Shown("webView1"));

            AndroidHost.Click("nav_notification");
            Assert.Equal(new[] { "Welcome to CALRONO" }, Texts("TitleTV"));

            AndroidHost.Click("nav_profile");
            RunUntil(() => Shown("webView1"));
            Assert.Contains("webView1 WebView url=http://agentportal.example/v2/myprofile.aspx?id=A1001", AndroidHost.Screen());
        }

        [Fact]
        public void WebPageShowsTheNoConnectionPanelOfflineAndRetryReloadsIt()
        {
            StartMain();
            RunUntil(() => Shown("webView1"));
            Assert.False(Shown("no_connection_linear"));

            // Pulling to refresh with the network off swaps in the no-connection panel, and the
            // web view itself goes Gone rather than merely being covered.
            AndroidHost.NetworkOn = false;
            AndroidHost.Refresh("swipeRefreshLayout1");
            AndroidHost.RunFor(50);
            Assert.True(Shown("no_connection_linear"));
            Assert.Equal(ViewStates.Gone, HomeFrg.WebviewMain.Visibility);

            AndroidHost.NetworkOn = true;
            // Retry with the network back reloads the page and hides the panel again.
            AndroidHost.Click("RetryBtn");
            RunUntil(() => Shown("webView1"));
            Assert.False(Shown("no_connection_linear"));
        }

        [Fact]
        public void MenuEntriesOpenTheirPagesWithTheAgentsId()
        {
            StartMain();
            AndroidHost.Click("nav_menu");
            // Each entry opens WebAlternativeActivity, titled for that entry, on its page with
            // ?id= and the agent's ID. The toolbar click returns to MainActivity so the next entry
            // can be clicked.
            foreach (var (entry, title, page) in new[]
            {
                ("sales_order", "Sales Order", "soapp/landing.aspx"),
                ("recruited", "My Recruited Agents", "v2/search.aspx"),
                ("recruit_new_agent", "Recruit New Agent", "v2/recruitagent.aspx"),
                ("qr_attendence", "Scan QR Attendence", "v2/scanqrattendance.aspx"),
                ("stock_on_hand", "My Stock On Hand", "v2/stock.aspx"),
                ("my_outgoing_sales", "My Outgoing Sales", "v2/outgoing_sales.aspx"),
                ("my_incoming_sales", "My Incoming Sales", "v2/incoming_sales.aspx"),
                ("agreement", "Agent & Distributor Agreement", "v2/agreement.aspx"),
                ("sales_kit", "Sales Kit", "v2/EditData.aspx"),
                ("sales_performance", "Sales Performance", "v2/SalesPerformance.aspx")
            })
            {
                AndroidHost.Click(entry);
                Assert.IsType<WebAlternativeActivity>(AndroidHost.Top);
                Assert.Equal(title, AndroidHost.Top.Title);
                // The trailing newline pins the end of the url, so a url carrying extra parameters
                // would not match.
                Assert.Contains("url=http://agentportal.example/" + page + "?id=A1001\n", AndroidHost.Screen());
                AndroidHost.Click("toolbar");
                Assert.IsType<MainActivity>(AndroidHost.Top);
            }
            // Transfer item is the one entry here that opens a native screen instead of a web
            // page.
            AndroidHost.Click("transfer_item");
            Assert.IsType<AgentCustomerCheckActivity>(AndroidHost.Top);
        }

        [Fact]
        public void NonStockAgentSeesOnlyItsEntriesAndItsSalesOrderPage()
        {
            StartMain("Non-Stock Agent (L0)");
            AndroidHost.Click("nav_menu");
            // The non-stock level hides these eight entries, leaves agreement and sales
            // performance, and swaps the sales order page for landing1.
            foreach (var hidden in new[] { "transfer_item", "recruited", "recruit_new_agent", "my_outgoing_sales", "my_incoming_sales", "sales_kit", "qr_attendence", "stock_on_hand" })
            {
                Assert.False(Shown(hidden), hidden);
            }
            Assert.True(Shown("agreement") && Shown("sales_performance"));
            AndroidHost.Click("sales_order");
            Assert.Contains("url=http://agentportal.example/soapp/landing1.aspx?id=A1001\n", AndroidHost.Screen());
        }

        [Fact]
        public void NotificationOpensItsPageAndHidesTheBadge()
        {
            StartMain();
            AndroidHost.Click("nav_notification");
            AndroidHost.Click("mainLayout");
            Assert.IsType<NotificationViewActivity>(AndroidHost.Top);
            Assert.Equal("Welcome to CALRONO", Text("TitleTV"));
            Assert.Equal("Thank you for using our service - CALRONO", Text("sub_TitleTV"));
            // Opening the notification sets the read flag, and after Back both badge views are
            // gone.
            Assert.True(AndroidHost.Preferences.GetBoolean("read", false));

            AndroidHost.Back();
            Assert.IsType<MainActivity>(AndroidHost.Top);
            Assert.False(Shown("CountImageIv") || Shown("NotificationTV"));
        }
    }
}
