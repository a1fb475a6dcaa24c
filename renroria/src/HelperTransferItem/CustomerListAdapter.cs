/*
 * Binds a sequence of customer item models to list rows that show serial number, item code and
 * long description, with a checkbox whose state is written back to each model's IsSelected. Rows
 * are recycled: the views found in a row are cached in an AdapterWrapper kept in the row's Tag,
 * and the checkbox handler is attached only on a row's first bind. Count and the indexer walk the
 * sequence as an IEnumerable each time they are used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.IO;
using renroria.Models;
using static Android.Views.ViewGroup;

namespace renroria.HelperTransferItem
{
    class CustomerListAdapter : BaseAdapter<CustomerItemsModel>
    {
        private Activity context;
        /// <summary>
        /// Held by reference, so checkbox changes update these same objects in place and the caller
        /// sees the selections.
        /// </summary>
        private readonly IEnumerable<CustomerItemsModel> IEList;

        public CustomerListAdapter(Activity context, IEnumerable<CustomerItemsModel> items)
        {
            IEList = items;
            this.context = context;
        }

        public override CustomerItemsModel this[int position] => IEList.ElementAt(position);
        public override int Count => IEList.Count();

        public override Java.Lang.Object GetItem(int position)
        {
            // The int converts implicitly to a Java object, so callers get the position back
            // rather than the model; the indexer returns the model.
            return position;
        }

        public override long GetItemId(int position)
        {
            return position;
        }
        public override bool HasStableIds => true;

        public void SortListV()
        {
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var mItem = IEList.ElementAt(position);

            if (position < 0)
            {
                return null;
            }

            View view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.CustomerListItems, parent, false);

            if (view == null)
            {
                return null;
            }

            // Checked before Tag is overwritten below, so the checkbox handler is added only once
            // per row view.
            bool bound = view.Tag is AdapterWrapper;
            var wrapper = view.Tag as AdapterWrapper ?? new AdapterWrapper
            {
                SerialTxt = view.FindViewById<TextView>(Resource.Id.CuSerialId),
                ItemCodeDes = view.FindViewById<TextView>(Resource.Id.CuItemCode),
                ProductTxt = view.FindViewById<TextView>(Resource.Id.CuProduct),
                DelCheck = view.FindViewById<CheckBox>(Resource.Id.CuDelCheck)
            };
            view.Tag = wrapper;

            wrapper.SerialTxt.Text = mItem.SerialNo;
            wrapper.ItemCodeDes.Text = mItem.ItemCode;
            wrapper.ProductTxt.Text = mItem.LongDescription;
            // The checkbox Tag carries the row's current position, so the handler attached on the
            // first bind still acts on the item this row now shows.
            wrapper.DelCheck.Tag = position;
            wrapper.DelCheck.Checked = mItem.IsSelected;

            // Every bind renumbers all items so each ID equals its index, e.g. the third item gets
            // ID 2.
            for (int i=0; i<IEList.Count(); i++)
            {
                IEList.ElementAt(i).ID = i;
            }


            if (!bound)
            {
                wrapper.DelCheck.CheckedChange += (sender, ev) =>
                {
                    var pos = (int)wrapper.DelCheck.Tag;

                    if (ev.IsChecked)
                    {                    
                        IEList.ElementAt(pos).IsSelected = true;
                    }
                    else
                    {
                        IEList.ElementAt(pos).IsSelected = false;
                    }
                };
            }

            // Rows alternate colours by position: even rows are white and odd rows light gray,
            // e.g. row 3 is gray.
            view.SetBackgroundColor(position % 2 == 0 ? Color.White : Color.LightGray);
            return view;
        }

    }
}
