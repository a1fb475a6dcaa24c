/*
 * Lists the sales orders of the receiver whose name is stored in the preference
 * "AgentCustomerName". OnCreate only sets up the toolbar and a vertical linear layout manager, and
 * the list is fetched again on every resume, so it is refreshed after returning from another
 * screen.
 */
using System;
using System.Net;
using Android.App;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Widget;
using Newtonsoft.Json;
using renroria.HelperTransferItem;
using renroria.Models;

namespace renroria.TransferItemModule
{
    [Activity(Label = "Sales Order", Theme = "@style/AppTheme")]
    public class SalesOrderMain : AppCompatActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        RecyclerView SalesOrderRecyclerV;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SalesOrderMain);

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayShowHomeEnabled(true);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }
            toolbar.NavigationClick += (sender, e) => Finish();

            SalesOrderRecyclerV = FindViewById<RecyclerView>(Resource.Id.SalesOrderRecyclerV);
            SalesOrderRecyclerV.SetLayoutManager(new LinearLayoutManager(this));
        }

        protected override async void OnResume()
        {
            base.OnResume();
            // An unset name sends an empty AgentCode.
            string agentCustomerName = PreferenceManager.GetDefaultSharedPreferences(this).GetString("AgentCustomerName", "");
            try
            {
                using (var webclient = new WebClient())
                {
                    string result = await webclient.DownloadStringTaskAsync("http://orders.example/SalesOrder_WS/api/Sales/DownloadSalesOrder?AgentCode=" + Uri.EscapeDataString(agentCustomerName));
                    OrderSalesMdl orderSalesMdl = JsonConvert.DeserializeObject<OrderSalesMdl>(result);
                    // On Error, only a toast is shown and any adapter set earlier stays in place.
                    if (orderSalesMdl.Error)
                    {
                        Toast.MakeText(this, "No Sales Order available", ToastLength.Short).Show();
                        return;
                    }
                    // A new adapter replaces the old one each time, so the list starts again at
                    // the top after every resume.
                    SalesOrderRecyclerV.SetAdapter(new SOrderMainAdapter(this, SalesOrderRecyclerV, orderSalesMdl.lst));
                }
            }
            catch (WebException)
            {
                // The screen stays open with whatever list it already had.
                Toast.MakeText(this, "Connection Timeout: Check your internet connection", ToastLength.Short).Show();
            }
        }
    }
}
