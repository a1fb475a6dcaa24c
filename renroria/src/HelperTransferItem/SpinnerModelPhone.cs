/*
 * Holds one country entry for a phone-prefix spinner and binds a list of them to rows. Each row's
 * text comes from the entry's ToString, and a recycled row is reused, with SpinnerPhoneItem
 * inflated only when none is passed in.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;

namespace renroria.HelperTransferItem
{
    public class SpinnerModelPhone
    {
        public string CountryTittle { get; set; }
        public string dial_CountryCode { get; set; }
        public string CountryCode { get; set; }

        public override string ToString()
        {
            // No separator: dial code "+60" and title "Malaysia" give "+60Malaysia"; CountryCode
            // is not part of the text.
            return dial_CountryCode + CountryTittle;
        }

    }

    public class SpinnerPhoneCountryAdapter : BaseAdapter<SpinnerModelPhone>
    {

        readonly Activity context;
        List<SpinnerModelPhone> Countries;

        public SpinnerPhoneCountryAdapter(Activity context, List<SpinnerModelPhone> countries) {
            this.context = context;
            // Stores the caller's list reference, so Count and the rows reflect later changes made
            // to that same list.
            Countries = countries;
        }

        public override SpinnerModelPhone this[int position] {
            get { return Countries[position]; }
        }

        public override int Count {
            get { return Countries.Count; }
        }

        public override long GetItemId(int position) {
            // The position doubles as the id, so an item's id changes if the list is reordered.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent) {
            View view = convertView;

            if (view == null) {
                // Inflated with a null parent, so layout parameters on the item's root are not
                // applied; BaseAdapter's drop-down view also comes from this method.
                view = context.LayoutInflater.Inflate(Resource.Layout.SpinnerPhoneItem, null);
            }

            view.FindViewById<TextView>(Resource.Id.textItem).Text =
                Countries[position].ToString();

            return view;
        }
    }
}
