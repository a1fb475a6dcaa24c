/*
 * Shows sales orders in a RecyclerView, each row with order number, date and an ordered/fulfilled
 * quantity, plus a scan button. OnCreateViewHolder inflates a row and looks up its views once, and
 * OnBindViewHolder fills the text for a position. Pressing scan saves the order number and both
 * quantities to default shared preferences, then starts the SOrderScanItems activity, which can
 * read them back. A click on a whole row goes through the holder's callback to the ItemClick
 * event.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Provider;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using renroria.Models;
using renroria.TransferItemModule;

namespace renroria.HelperTransferItem
{
    class SOrderMainAdapter : RecyclerView.Adapter
    {
        // Event handler for item clicks:
        public event EventHandler<SOrderMainAdapterClickEventArgs> ItemClick;

        /// <summary>
        /// Activity used as the context for preferences and toasts, and to start the scan screen.
        /// </summary>
        private SalesOrderMain salesOrderMain;
        private RecyclerView recyclerView;
        List<SalesMdl> salesOrderItems;

        // Load the adapter with the sales orders at construction time:
        public SOrderMainAdapter(SalesOrderMain salesOrderMains, RecyclerView recyclerViews, List<SalesMdl> data)
        {
            salesOrderMain = salesOrderMains;
            recyclerView = recyclerViews;
            salesOrderItems = data;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).
                        Inflate(Resource.Layout.SalesOrderMainListItem, parent, false);

            SOrderMainAdapterViewHolder vh = new SOrderMainAdapterViewHolder(itemView, OnClick);


            return vh;
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder viewHolder, int position)
        {
            var holder = viewHolder as SOrderMainAdapterViewHolder;

            holder.SOrderNumberTxtV.Text = salesOrderItems[position].OrderNo;
            holder.SOrderDateTxtV.Text = salesOrderItems[position].OrderDT;
            // Shows ordered over fulfilled quantity, e.g. OrderQty 10 and FullfilQty 4 show
            // "10/4".
            holder.SOrderQuntyTxtV.Text = salesOrderItems[position].OrderQty.ToString()
                + "/" + salesOrderItems[position].FullfilQty.ToString();

            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(salesOrderMain);
            ISharedPreferencesEditor editor = prefs.Edit();
            // Holders are reused, so the handler is attached only when the button has none yet; it
            // therefore looks up its data when clicked rather than relying on this bind.
            if (!holder.SalesScanBtn.HasOnClickListeners)
            {
                holder.SalesScanBtn.Click += (object sender, EventArgs e) =>
                {
                    // The position is read from the item view at click time; if the view is not
                    // currently laid out (a negative result), it falls back to the position of the
                    // bind that attached the handler.
                    int pos = recyclerView.GetChildPosition(holder.ItemView);
                    if (pos < 0)
                    {
                        pos = position;
                    }
                    // The order number comes from the row's current text, which the latest bind
                    // set.
                    editor.PutString("OrderNo", holder.SOrderNumberTxtV.Text);
                    editor.PutString("FullfilQty", salesOrderItems[pos].FullfilQty.ToString());
                    editor.PutString("OrderQty", salesOrderItems[pos].OrderQty.ToString());
                    // Commit writes synchronously, so the values are stored before the next
                    // activity starts.
                    editor.Commit();

                    Intent i = new Intent(salesOrderMain, typeof(SOrderScanItems));
                    Toast.MakeText(salesOrderMain, holder.SOrderNumberTxtV.Text, ToastLength.Short).Show();
                    salesOrderMain.StartActivity(i);
                };
            }

        }


        public override int ItemCount
        {
            get { return salesOrderItems.Count; }
        }

        // Raise an event when the item-click takes place:
        void OnClick(SOrderMainAdapterClickEventArgs args)
        {
            // Raises ItemClick only when something has subscribed.
            if (ItemClick != null)
                ItemClick(this, args);
        }

        void OnClick(object sender, int position)
        {
            // Display a toast that briefly shows the enumeration of the selected photo:
            int photoNum = position + 1;
            Toast.MakeText(salesOrderMain, "This is photo number " + photoNum, ToastLength.Short).Show();

        }
        void OnClick(int position)
        {
        }
    }

    public class SOrderMainAdapterViewHolder : RecyclerView.ViewHolder
    {
        public TextView SOrderNumberTxtV { get; set; }
        public TextView SOrderDateTxtV { get; set; }
        public TextView SOrderQuntyTxtV { get; set; }
        public Button SalesScanBtn { get; set; }

        public SOrderMainAdapterViewHolder(View itemView, Action<SOrderMainAdapterClickEventArgs> clickListener) : base(itemView)
        {
            SOrderNumberTxtV = itemView.FindViewById<TextView>(Resource.Id.SOrderNumberTxtV);
            SOrderDateTxtV = itemView.FindViewById<TextView>(Resource.Id.SOrderDateTxtV);
            SOrderQuntyTxtV = itemView.FindViewById<TextView>(Resource.Id.SOrderQuntyTxtV);
            SalesScanBtn = ItemView.FindViewById<Button>(Resource.Id.SalesScanBtn);
            // AdapterPosition is read when the click happens, so the reported position follows the
            // holder's current binding.
            itemView.Click += (sender, e) => clickListener(new SOrderMainAdapterClickEventArgs { View = itemView, Position = AdapterPosition });

        }
    }

    public class SOrderMainAdapterClickEventArgs : EventArgs
    {
        public View View { get; set; }
        public int Position { get; set; }
    }
}
