/*
 * Fills the status dialog's list of order line items, one row each with the item code, fulfilled
 * quantity and ordered quantity. Row views are recycled: a holder with the three text views is
 * kept in each row's Tag, and a new row is inflated only when there is no recycled view with a
 * holder.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using renroria.TransferItemModule;

namespace renroria.HelperTransferItem
{
    class SOrderStatusAdapter : BaseAdapter<SOrderStatusDialog.OrderItem>
    {
        private readonly IEnumerable<SOrderStatusDialog.OrderItem> IEList;
        private Context context;

        public SOrderStatusAdapter(Context context, IEnumerable<SOrderStatusDialog.OrderItem> items)
        {
            this.context = context;
            IEList = items;
        }

        public override SOrderStatusDialog.OrderItem this[int position] => IEList.ElementAt(position);

        /// <summary>
        /// The int converts implicitly to a Java object, so callers get the position back; the
        /// indexer returns the item itself.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var orderItem = IEList.ElementAt(position);

            View view = convertView;
            SOrderStatusAdapterViewHolder holder = null;
            if (view != null)
                holder = view.Tag as SOrderStatusAdapterViewHolder;

            // Holds both for a new row and for a recycled view whose Tag is not a holder.
            if (holder == null)
            {
                holder = new SOrderStatusAdapterViewHolder();

                // Gets the inflater from the system layout service of the context passed to the
                // constructor.
                var inflater = context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>();
                view = inflater.Inflate(Resource.Layout.ScanStatusItemDiaLog, parent, false);

                holder.ItemTitleTxtV = view.FindViewById<TextView>(Resource.Id.StatusItemCode);
                holder.FulfillTitleTxtV = view.FindViewById<TextView>(Resource.Id.StatusFulfillQy);
                holder.QuantityTitleTxtV = view.FindViewById<TextView>(Resource.Id.StatusQuantity);

                view.Tag = holder;
            }

            //fill in your items
            holder.ItemTitleTxtV.Text = orderItem.ItemCode;
            holder.FulfillTitleTxtV.Text = orderItem.FullfilQty.ToString();
            holder.QuantityTitleTxtV.Text = orderItem.OrderQty.ToString();

            return view;
        }

        public override int Count => IEList.Count();
    }

    /// <summary>
    /// Derives from Java.Lang.Object so it can be stored in a View's Tag.
    /// </summary>
    class SOrderStatusAdapterViewHolder : Java.Lang.Object
    {
        public TextView ItemTitleTxtV { get; set; }
        public TextView FulfillTitleTxtV { get; set; }
        public TextView QuantityTitleTxtV { get; set; }
    }
}
