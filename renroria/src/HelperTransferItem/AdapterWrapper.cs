/*
 * Groups one list row's serial, item code and product text views with its delete check box in one
 * Java object.
 */
using Android.Widget;

namespace renroria.HelperTransferItem
{
    class AdapterWrapper : Java.Lang.Object
    {
        public TextView SerialTxt { get; set; }
        public TextView ItemCodeDes { get; set; }
        public TextView ProductTxt { get; set; }
        public CheckBox DelCheck { get; set; }
    }
}
