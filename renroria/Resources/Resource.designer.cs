#pragma warning disable 1591
[assembly: Android.Runtime.ResourceDesigner("renroria.Resource", IsApplication=true)]

namespace renroria
{
    public partial class Resource
    {
        public partial class Layout
        {
            public const int activity_main = 0x7f030000;
            public const int AgentCustomerCheck = 0x7f030001;
            public const int AgentLoginDefault = 0x7f030002;
            public const int app_bar_menu = 0x7f030003;
            public const int CustomerListItems = 0x7f030004;
            public const int fragment_home = 0x7f030005;
            public const int inner_activity = 0x7f030006;
            public const int LoginThemScreen = 0x7f030007;
            public const int notification_custom_view = 0x7f030008;
            public const int recyclerview_notification = 0x7f030009;
            public const int row_noti_item = 0x7f03000a;
            public const int SalesOrderMain = 0x7f03000b;
            public const int SalesOrderMainListItem = 0x7f03000c;
            public const int ScanStatusDiaLog = 0x7f03000d;
            public const int ScanStatusItemDiaLog = 0x7f03000e;
            public const int SOrderScanItems = 0x7f03000f;
            public const int SpinnerPhoneItem = 0x7f030010;
            public const int SpinnerTextLoad = 0x7f030011;
        }

        public partial class Id
        {
            public const int AddSerialBtn = 0x7f0b0000;
            public const int agreement = 0x7f0b0001;
            public const int animation_view = 0x7f0b0002;
            public const int BarcodeLisView = 0x7f0b0003;
            public const int content_frame = 0x7f0b0004;
            public const int CountImageIv = 0x7f0b0005;
            public const int CuDelCheck = 0x7f0b0006;
            public const int CuItemCode = 0x7f0b0007;
            public const int CuProduct = 0x7f0b0008;
            public const int CuSerialId = 0x7f0b0009;
            public const int CustomerContNumberEdit = 0x7f0b000a;
            public const int CustomerDateTxt = 0x7f0b000b;
            public const int CustomerEmailEdit = 0x7f0b000c;
            public const int CustomerNAmeEdit = 0x7f0b000d;
            public const int CustomerSaveBtn = 0x7f0b000e;
            public const int DeleteItemBtn = 0x7f0b000f;
            public const int FinishDialogBtn = 0x7f0b0010;
            public const int ForgotpassLbl = 0x7f0b0011;
            public const int FrameLayoutLottie = 0x7f0b0012;
            public const int LinearLoginAll = 0x7f0b0013;
            public const int listView = 0x7f0b0014;
            public const int LoginBtn = 0x7f0b0015;
            public const int mainLayout = 0x7f0b0016;
            public const int my_incoming_sales = 0x7f0b0017;
            public const int my_outgoing_sales = 0x7f0b0018;
            public const int nav_home = 0x7f0b0019;
            public const int nav_menu = 0x7f0b001a;
            public const int nav_notification = 0x7f0b001b;
            public const int nav_profile = 0x7f0b001c;
            public const int no_connection_linear = 0x7f0b001d;
            public const int NotificationTV = 0x7f0b001e;
            public const int PasswordTxt_login = 0x7f0b001f;
            public const int qr_attendence = 0x7f0b0020;
            public const int recruit_new_agent = 0x7f0b0021;
            public const int recruited = 0x7f0b0022;
            public const int RememberCheckbox = 0x7f0b0023;
            public const int RetryBtn = 0x7f0b0024;
            public const int sales_kit = 0x7f0b0025;
            public const int sales_order = 0x7f0b0026;
            public const int sales_performance = 0x7f0b0027;
            public const int SalesOrderRecyclerV = 0x7f0b0028;
            public const int SalesScanBtn = 0x7f0b0029;
            public const int ScanItemListView = 0x7f0b002a;
            public const int ScanOrderNoTxtV = 0x7f0b002b;
            public const int ScanQtyTxtV = 0x7f0b002c;
            public const int SelectAgentBtn = 0x7f0b002d;
            public const int SerialNoEdit = 0x7f0b002e;
            public const int SOrderDateTxtV = 0x7f0b002f;
            public const int SOrderNumberTxtV = 0x7f0b0030;
            public const int SOrderQuntyTxtV = 0x7f0b0031;
            public const int spinner_Gender = 0x7f0b0032;
            public const int spinner_phone = 0x7f0b0033;
            public const int SpinnerTextItemLoad = 0x7f0b0034;
            public const int StatusBtn = 0x7f0b0035;
            public const int StatusFulfillQy = 0x7f0b0036;
            public const int StatusItemCode = 0x7f0b0037;
            public const int StatusQuantity = 0x7f0b0038;
            public const int stock_on_hand = 0x7f0b0039;
            public const int sub_TitleTV = 0x7f0b003a;
            public const int SubmitBtn = 0x7f0b003b;
            public const int swipeRefreshLayout1 = 0x7f0b003c;
            public const int textItem = 0x7f0b003d;
            public const int TitleTV = 0x7f0b003e;
            public const int toolbar = 0x7f0b003f;
            public const int TotalQFTxtV = 0x7f0b0040;
            public const int transfer_item = 0x7f0b0041;
            public const int tv_version = 0x7f0b0042;
            public const int usenameTxt_login = 0x7f0b0043;
            public const int ValidatTxtview = 0x7f0b0044;
            public const int webView1 = 0x7f0b0045;
        }
    }
}
