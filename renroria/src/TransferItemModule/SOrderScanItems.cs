/*
 * Collects the serial numbers to send against one sales order and uploads them. Each serial is
 * looked up by the orders web service and the reply is appended to items, which the list view
 * shows through its adapter. Checked rows can be dropped, and Submit posts the list together with
 * the receiver details that AgentCustomerCheckActivity stored in the shared preferences. The order
 * number and quantities shown come from the preferences "OrderNo", "FullfilQty" and "OrderQty".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Widget;
using Newtonsoft.Json;
using renroria.HelperTransferItem;
using renroria.Models;

namespace renroria.TransferItemModule
{
    [Activity(Label = "Scan Items", Theme = "@style/AppTheme")]
    public class SOrderScanItems : AppCompatActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        TextView ScanQtyTxtV;
        EditText SerialNoEdit;
        ListView ScanItemListView;
        CustomerListAdapter adapter;
        /// <summary>
        /// The list the adapter was built with; after each change, NotifyDataSetChanged is called
        /// so the rows are redrawn.
        /// </summary>
        List<CustomerItemsModel> items = new List<CustomerItemsModel>();
        ISharedPreferences prefs;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SOrderScanItems);

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayShowHomeEnabled(true);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }
            toolbar.NavigationClick += (sender, e) => Finish();

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            FindViewById<TextView>(Resource.Id.ScanOrderNoTxtV).Text = prefs.GetString("OrderNo", "");
            ScanQtyTxtV = FindViewById<TextView>(Resource.Id.ScanQtyTxtV);
            // Progress is shown as fulfilled/ordered, for example "3/10", and a successful Submit
            // replaces it with sums from the service.
            ScanQtyTxtV.Text = prefs.GetString("FullfilQty", "") + "/" + prefs.GetString("OrderQty", "");

            SerialNoEdit = FindViewById<EditText>(Resource.Id.SerialNoEdit);
            ScanItemListView = FindViewById<ListView>(Resource.Id.ScanItemListView);
            adapter = new CustomerListAdapter(this, items);
            ScanItemListView.Adapter = adapter;

            FindViewById<Button>(Resource.Id.AddSerialBtn).Click += AddSerialBtn_Click;
            FindViewById<Button>(Resource.Id.DeleteItemBtn).Click += DeleteItemBtn_Click;
            FindViewById<Button>(Resource.Id.StatusBtn).Click += (sender, e) => new SOrderStatusDialog().Show(FragmentManager, "SOrderStatusDialog");
            FindViewById<Button>(Resource.Id.SubmitBtn).Click += SubmitBtn_Click;
        }

        private async void AddSerialBtn_Click(object sender, EventArgs e)
        {
            if (SerialNoEdit.Text == "")
            {
                SerialNoEdit.SetError("Fill in the serial number", null);
                return;
            }
            // The serial is kept before the await, because the text box can change while the
            // request runs.
            string serialNo = SerialNoEdit.Text;
            try
            {
                using (var webclient = new WebClient())
                {
                    string result = await webclient.DownloadStringTaskAsync("http://orders.example/SalesOrder_WS/api/Sales/ScanItem?AgentCode=" + Uri.EscapeDataString(prefs.GetString("AgentIDLogin", "")) + "&SerialNo=" + Uri.EscapeDataString(serialNo));
                    // Looking up the same serial twice appends two entries.
                    items.Add(JsonConvert.DeserializeObject<CustomerItemsModel>(result));
                    adapter.NotifyDataSetChanged();
                    // The box is cleared only if it still holds the looked-up serial, so text
                    // typed during the request is kept.
                    if (SerialNoEdit.Text == serialNo)
                    {
                        SerialNoEdit.Text = "";
                    }
                }
            }
            catch (WebException)
            {
                // Any WebException, whether the serial was refused or there is no connection, is
                // reported as the serial not being in stock.
                Toast.MakeText(this, "Serial " + serialNo + " is not in your stock", ToastLength.Short).Show();
            }
        }

        private void DeleteItemBtn_Click(object sender, EventArgs e)
        {
            // Removes every row whose IsSelected flag is set; with nothing checked, the list is
            // unchanged.
            items.RemoveAll(item => item.IsSelected);
            adapter.NotifyDataSetChanged();
        }

        private async void SubmitBtn_Click(object sender, EventArgs e)
        {
            string agentCustomerName = prefs.GetString("AgentCustomerName", "");
            string transferType = prefs.GetString("TransferType", "");
            string transferNo = prefs.GetString("TransferNo", "");
            // A snapshot, so serials added while the upload runs are not sent and stay in the list
            // afterwards.
            List<CustomerItemsModel> sent = items.ToList();
            foreach (CustomerItemsModel item in sent)
            {
                item.AgentCustomerName = agentCustomerName;
                item.TransferType = transferType;
                item.TransferNo = transferNo;
            }
            try
            {
                using (var webclient = new WebClient())
                {
                    webclient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // The AgentCode parameter here carries the stored receiver name, not the
                    // logged-in agent's code.
                    string result = await webclient.UploadStringTaskAsync("http://orders.example/SalesOrder_WS/api/Sales/UploadOrderItem?AgentCode=" + Uri.EscapeDataString(agentCustomerName) + "&OrderNo=" + Uri.EscapeDataString(prefs.GetString("OrderNo", "")), "POST", JsonConvert.SerializeObject(sent));
                    SOrderStatusDialog.MdlOrderItem uploaded = JsonConvert.DeserializeObject<SOrderStatusDialog.MdlOrderItem>(result);
                    // When the service reports Error, no item is removed and the counter keeps its
                    // old value.
                    if (uploaded.Error)
                    {
                        Toast.MakeText(this, "The items do not fit this order", ToastLength.Short).Show();
                        return;
                    }
                    // Example: lines with fulfilled 2 and 3 and ordered 5 and 5 show "5/10".
                    ScanQtyTxtV.Text = uploaded.lst.Sum(line => line.FullfilQty) + "/" + uploaded.lst.Sum(line => line.OrderQty);
                    // Only the entries of the snapshot, matched with Contains, are removed, so
                    // later additions remain.
                    items.RemoveAll(sent.Contains);
                    adapter.NotifyDataSetChanged();
                    Toast.MakeText(this, "Items transferred", ToastLength.Short).Show();
                }
            }
            catch (WebException)
            {
                Toast.MakeText(this, "Connection Timeout: Check your internet connection", ToastLength.Short).Show();
            }
        }
    }
}
