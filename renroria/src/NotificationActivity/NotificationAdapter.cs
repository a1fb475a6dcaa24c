/*
 * Binds a list of MdlNotification items to RecyclerView rows, showing title and subtitle, and
 * reports row taps through ItemClick with the tapped position. OnCreateViewHolder inflates each
 * row and passes the adapter's OnClick to the holder, so each holder forwards its layout clicks
 * back here. The list is stored as given, not copied.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using renroria.Models;

namespace renroria.NotificationActivity
{
    public class NotificationAdapter : RecyclerView.Adapter
    {

        Context context;
        List<MdlNotification> listItem;
        /// <summary>
        /// Raised with the adapter position of a tapped row.
        /// </summary>
        public event EventHandler<int> ItemClick;

        public NotificationAdapter(Context context, List<MdlNotification> listItem)
        {
            this.context = context;
            this.listItem = listItem;
        }

        public override int ItemCount
        {
            get
            {
                return listItem.Count;
            }
        }

        /// <summary>
        /// Does nothing when no handler is subscribed, so taps are dropped until ItemClick is
        /// wired.
        /// </summary>
        void OnClick(int position)
        {
            if (ItemClick != null)
            {
                ItemClick(this, position);

            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vh = holder as NotiViewHolder;

            var item = listItem[position];
            vh.titleTV.Text = item.title;
            vh.subTitleTV.Text = item.subtitle;
        }
        /// <summary>
        /// Each new holder gets OnClick as its callback, so every tap goes through the subscriber
        /// check.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.row_noti_item, parent, false);
            return new NotiViewHolder(itemView, OnClick);
        }


        //Instantiate the view
        public class NotiViewHolder : RecyclerView.ViewHolder
        {

            public LinearLayout mainLayout { get; private set; }
            public TextView titleTV { get; private set; }
            public TextView subTitleTV { get; private set; }
            public NotiViewHolder(View view, Action<int> onClick) : base(view)
            {
                mainLayout = view.FindViewById<LinearLayout>(Resource.Id.mainLayout);
                titleTV = view.FindViewById<TextView>(Resource.Id.TitleTV);
                subTitleTV = view.FindViewById<TextView>(Resource.Id.sub_TitleTV);

                // LayoutPosition is read at tap time rather than construction, so a recycled
                // holder reports the row it currently shows.
                mainLayout.Click += (sender, e) => onClick(LayoutPosition);
            }
        }

    }
}
