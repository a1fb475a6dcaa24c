/*
 * Spinner adapter over a list of gender options; each row shows the option's title through
 * MdlGender.ToString and reuses a recycled row view when one is given.
 */
using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace renroria.HelperTransferItem
{
    public class MdlGender
    {
        public string GenderTittle { get; set; }
        public string GenderCode { get; set; }

        /// <summary>
        /// The row text comes from this method, so the title is what the user sees.
        /// </summary>
        public override string ToString()
        {
            return GenderTittle;
        }
    }

    public class SpinnerGenderAdapter : BaseAdapter<MdlGender>
    {
        private readonly Activity context;
        private readonly List<MdlGender> listItem;

        public SpinnerGenderAdapter(Activity context, List<MdlGender> listItem)
        {
            this.context = context;
            this.listItem = listItem;
        }

        public override MdlGender this[int position]
        {
            get => listItem[position];
        }

        public override int Count => listItem.Count;

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView;

            if (view == null)
            {
                // Inflated without a parent, so layout params set on the item layout's root are
                // not applied.
                view = context.LayoutInflater.Inflate(Resource.Layout.SpinnerTextLoad, null);
            }

            // BaseAdapter uses this same view for the dropdown as well, since no dropdown view is
            // overridden.
            view.FindViewById<TextView>(Resource.Id.SpinnerTextItemLoad).Text = listItem[position].ToString();
            return view;
        }
    }
}
