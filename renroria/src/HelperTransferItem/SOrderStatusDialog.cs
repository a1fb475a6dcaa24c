/*
 * Dialog that fetches the items of one sales order for an agent from a web service and lists their
 * ordered and fulfilled quantities. On view creation it reads the agent code and order number from
 * default shared preferences, then posts an async download to the main looper. DownloadSOList
 * deserializes the JSON reply, caches it in preferences and fills the total-quantity label, and
 * the posted callback binds the returned item list to the list view or shows an error toast. The
 * download returns the mdlOrderItem field, so after a failure it returns whatever that field
 * already held, null on the first call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using renroria.Models;
using Newtonsoft.Json;

namespace renroria.HelperTransferItem
{
    public class SOrderStatusDialog : DialogFragment
    {
        ISharedPreferences prefs;
        ISharedPreferencesEditor editor;

        Button closeBtn;
        TextView TotalQFTxtV;


        ListView ListViewICheck;

        private SOrderStatusAdapter sOrderStatusAdapter;
        /// <summary>
        /// Replaced by the downloaded item list on a successful download.
        /// </summary>
        List<OrderItem> orderItem = new List<OrderItem>();

        MdlOrderItem mdlOrderItem;
        string AgentCode, OrderNo;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Dialog dialog = base.OnCreateDialog(savedInstanceState);
            // The title feature must be requested before the dialog's content is set, which is why
            // this is done here and not in OnCreateView.
            dialog.Window.RequestFeature(WindowFeatures.NoTitle);
            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ScanStatusDiaLog, container, false);

            prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            editor = prefs.Edit();
            // Both values default to empty; an empty OrderNo still starts a download but ends in
            // the error toast below.
            AgentCode = prefs.GetString("AgentCustomerName", "");
            OrderNo = prefs.GetString("OrderNo", "");

            closeBtn = view.FindViewById<Button>(Resource.Id.FinishDialogBtn);
            closeBtn.Click += (sender, e) =>
            {
            Dismiss();
            };
            TotalQFTxtV = view.FindViewById<TextView>(Resource.Id.TotalQFTxtV);
            ListViewICheck = view.FindViewById<ListView>(Resource.Id.BarcodeLisView);

            // Posting to the main looper keeps the code after the await on the UI thread, where
            // the adapter, the label and the toasts must be touched.
            new Handler(Looper.MainLooper).Post(async () =>
            {
                mdlOrderItem = await DownloadSOList(OrderNo);


                // Binds only with a result, no server error flag and a non-empty order number;
                // otherwise it shows the generic toast.
                if (mdlOrderItem != null && mdlOrderItem.Error == false && OrderNo != "")
                {
                    sOrderStatusAdapter = new SOrderStatusAdapter(Activity, mdlOrderItem.lst);
                    ListViewICheck.Adapter = sOrderStatusAdapter;
                    sOrderStatusAdapter.NotifyDataSetChanged();
                }
                else
                {
                    Toast.MakeText(Activity, "Something went wrong", ToastLength.Short).Show();
                }
            });

            return view;
        }
        private void DoneBtn_Click(object sender, EventArgs e)
        {
            Dismiss();
        }

        public async Task<MdlOrderItem> DownloadSOList(string OrderNo)
        {
            // This method is for Download the item on Json from Server

            string URI = "http://orders.example/SalesOrder_WS/api/Sales/DownloadOrderItem?AgentCode="+ Uri.EscapeDataString(AgentCode ?? "") + "&OrderNo="+ Uri.EscapeDataString(OrderNo ?? "");


            var request = (HttpWebRequest)WebRequest.Create(new Uri(URI));
            request.ContentType = "text/html";
            request.Method = "GET";

            // 66000 ms, i.e. 66 seconds.
            request.Timeout = 66000;
            try
            {
                // The request's Timeout does not cover GetResponseAsync, so a token that fires
                // after the same 66 seconds aborts the request, and the abort reaches the catch
                // below as a WebException. Disposing the registration when the block ends cancels
                // the pending abort.
                using (new System.Threading.CancellationTokenSource(request.Timeout).Token.Register(request.Abort))
                using (WebResponse response = await request.GetResponseAsync())
                using (HttpWebResponse httpResponse = response as HttpWebResponse)
                {
                    if (httpResponse == null)
                    {
                        return mdlOrderItem;
                    }
                    else
                    {
                        if (httpResponse.StatusCode == HttpStatusCode.OK) //200
                        {
                            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                            {
                                string result = reader.ReadToEnd();

                                // Parsed before the empty check, so the empty branch returns
                                // whatever this produced.
                                mdlOrderItem = JsonConvert.DeserializeObject<MdlOrderItem>(result);

                                if (string.IsNullOrWhiteSpace(result))
                                {
                                    // An empty reply, a server error flag or any other non-success
                                    // state each clear the cached order JSON, so older data is not
                                    // read later.
                                    editor.PutString("orderSalesMdl", "");
                                    editor.Commit();
                                    return mdlOrderItem;
                                }
                                else if (mdlOrderItem.Error == true)
                                {
                                    editor.PutString("orderSalesMdl", "");
                                    editor.Commit();
                                    Toast.MakeText(Activity, "No Data Available available..", ToastLength.Short).Show();

                                    return mdlOrderItem;
                                }
                                else
                                {
                                    if (mdlOrderItem.Error == false)
                                    {
                                        orderItem = mdlOrderItem.lst;

                                        // The raw JSON is cached under "orderSalesMdl" and the
                                        // server's order number under "orderno", a key separate
                                        // from "OrderNo".
                                        editor.PutString("orderSalesMdl", result);
                                        editor.PutString("orderno", mdlOrderItem.OrderNo);
                                        editor.Commit();

                                        // The label shows the sum of ordered quantities, e.g.
                                        // items with OrderQty 3 and 5 show "8"; this works because
                                        // the caller runs the download on the UI thread.
                                        TotalQFTxtV.Text = mdlOrderItem.lst.Sum(item => item.OrderQty).ToString();
                                        return mdlOrderItem;
                                    }
                                    else
                                    {
                                        editor.PutString("orderSalesMdl", "");
                                        editor.Commit();
                                        return mdlOrderItem;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Of the other status codes, only 408 and 504 show a toast; every
                            // branch returns the field's current value.
                            if (httpResponse.StatusCode == HttpStatusCode.RequestTimeout)
                            {
                                Toast.MakeText(Activity, "Connection Timeout: B2", ToastLength.Short).Show();
                                return mdlOrderItem;
                            }
                            else if (httpResponse.StatusCode == HttpStatusCode.GatewayTimeout)
                            {
                                Toast.MakeText(Activity, "Connection Timeout: B3" + httpResponse.StatusCode.ToString(), ToastLength.Short).Show();
                                return mdlOrderItem;
                            }
                            else
                            {
                                return mdlOrderItem;
                            }
                        }
                    }
                }
            }
            catch (WebException)
            {
                // Covers connection failures and the timeout abort, and returns the field's
                // previous value.
                Toast.MakeText(Activity, "Connection Timeout V04", ToastLength.Short).Show();
                return mdlOrderItem;
            }
        }

        /// <summary>
        /// Shape of the JSON reply: an error flag, the echoed agent and order number, and the item
        /// list.
        /// </summary>
        public class MdlOrderItem
        {
            public Boolean Error { get; set; }
            public string AgentCode { get; set; }
            public string OrderNo { get; set; }
            public List<OrderItem> lst { get; set; }
        }
        
        public class OrderItem
        {
            public string ItemCode { get; set; }
            public int OrderQty { get; set; }
            public int FullfilQty { get; set; }
        }

    }
}
