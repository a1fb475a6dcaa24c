/*
 * Covers the sales order list and the serial scan screen for a transfer from agent A1001 to A1002.
 * Transfer holds the preference pairs both screens read, and StartScan adds the order number and
 * its quantities. AddSerials types one serial at a time and waits for either a new row or a new
 * toast, so the next serial is never sent before the last one is handled. The tests trace how
 * submitting scanned items raises the fulfilled count on both screens.
 */
using System.Linq;
using Android.App;
using renroria.TransferItemModule;
using Xunit;

namespace renroria.Tests
{
    public class SalesOrderTests : AppTest
    {
        /// <summary>
        /// Order matters, because StartScan picks the four pairs by index.
        /// </summary>
        static readonly (string, string)[] Transfer =
        {
            ("AgentIDLogin", "A1001"), ("AgentCustomerName", "A1002"), ("TransferType", "A"), ("TransferNo", "A1002")
        };

        void StartScan(string orderNo, string orderQty, string fullfilQty)
        {
            Start(typeof(SOrderScanItems), Transfer[0], Transfer[1], Transfer[2], Transfer[3], ("OrderNo", orderNo), ("OrderQty", orderQty), ("FullfilQty", fullfilQty));
        }

        void AddSerials(params string[] serials)
        {
            foreach (var serial in serials)
            {
                // Counts taken before the click let the wait tell a new row or toast from the old
                // ones, whichever the serial produces.
                int rows = Texts("CuSerialId").Count, toasts = AndroidHost.Toasts.Count;
                AndroidHost.Type("SerialNoEdit", serial);
                AndroidHost.Click("AddSerialBtn");
                RunUntil(() => Texts("CuSerialId").Count > rows || AndroidHost.Toasts.Count > toasts);
            }
        }

        [Fact]
        public void OrderListShowsTheRecipientsOrdersAndOpensTheScanOfOne()
        {
            Start(typeof(SalesOrderMain), Transfer);
            RunUntil(() => Texts("SOrderNumberTxtV").Count > 0);
            Assert.Equal(new[] { "SO1001", "SO1002" }, Texts("SOrderNumberTxtV"));
            Assert.Equal(new[] { "2024-05-02", "2024-05-09" }, Texts("SOrderDateTxtV"));
            // The list shows ordered quantity over fulfilled quantity, 5/1 for SO1001.
            Assert.Equal(new[] { "5/1", "1/1" }, Texts("SOrderQuntyTxtV"));

            AndroidHost.Click("SalesScanBtn", 0);
            Assert.IsType<SOrderScanItems>(AndroidHost.Top);
            Assert.Equal("SO1001", Pref("OrderNo"));
            Assert.Equal("SO1001", Text("ScanOrderNoTxtV"));
            // The scan screen shows the same pair the other way round, fulfilled over ordered:
            // 1/5.
            Assert.Equal("1/5", Text("ScanQtyTxtV"));
        }

        [Fact]
        public void ScannedItemsCanBeDeletedAndSubmittedAndTheListShowsTheRaisedQuantity()
        {
            Start(typeof(SalesOrderMain), Transfer);
            RunUntil(() => Texts("SOrderNumberTxtV").Count > 0);
            AndroidHost.Click("SalesScanBtn", 0);
            AddSerials("SN-X10-0001", "SN-PB-0001", "SN-X10-0002");
            Assert.Equal(new[] { "SN-X10-0001", "SN-PB-0001", "SN-X10-0002" }, Texts("CuSerialId"));
            Assert.Equal("Power Bank 20000mAh", Text("CuProduct", 1));

            // Ticking the second row's box and deleting removes only that row.
            AndroidHost.Check("CuDelCheck", 1);
            AndroidHost.Click("DeleteItemBtn");
            Assert.Equal(new[] { "SN-X10-0001", "SN-X10-0002" }, Texts("CuSerialId"));

            // Two serials are submitted onto a fulfilled count of 1, so the scan screen reads 1 +
            // 2 = 3 as 3/5, and the list reads 5/3 after going back; the list needs a wait for its
            // reload.
            AndroidHost.Click("SubmitBtn");
            RunUntil(() => AndroidHost.Toasts.Contains("Items transferred"));
            Assert.Empty(Texts("CuSerialId"));
            Assert.Equal("3/5", Text("ScanQtyTxtV"));

            AndroidHost.Click("toolbar");
            Assert.IsType<SalesOrderMain>(AndroidHost.Top);
            RunUntil(() => Text("SOrderQuntyTxtV") == "5/3");
            Assert.Equal(new[] { "5/3", "1/1" }, Texts("SOrderQuntyTxtV"));
        }

        [Fact]
        public void StatusDialogShowsTheOrdersLinesAndTotal()
        {
            StartScan("SO1001", "5", "1");
            AndroidHost.Click("StatusBtn");
            Assert.NotNull(AndroidHost.OpenDialog);
            RunUntil(() => Texts("StatusItemCode").Count > 0);
            Assert.Equal(new[] { "PH-X10", "PB-200" }, Texts("StatusItemCode"));
            // PH-X10 is ordered 3 with 0 fulfilled and PB-200 is ordered 2 with 1, and TotalQFTxtV
            // shows 5, the ordered sum 3 + 2.
            Assert.Equal(new[] { "0", "1" }, Texts("StatusFulfillQy"));
            Assert.Equal(new[] { "3", "2" }, Texts("StatusQuantity"));
            Assert.Equal("5", Text("TotalQFTxtV"));

            AndroidHost.Click("FinishDialogBtn");
            Assert.Null(AndroidHost.OpenDialog);
        }

        [Fact]
        public void ScanRefusesAnEmptyOrForeignSerialAndItemsThatDoNotFitTheOrder()
        {
            // SO1002 is already full at 1 of 1, so even a serial that is in stock does not fit.
            StartScan("SO1002", "1", "1");
            AndroidHost.Click("AddSerialBtn");
            Assert.Equal("Fill in the serial number", Error("SerialNoEdit"));

            // An unknown serial is refused with a toast and adds no row.
            AddSerials("SN-X10-0101");
            Assert.Equal(new[] { "Serial SN-X10-0101 is not in your stock" }, AndroidHost.Toasts);
            Assert.Empty(Texts("CuSerialId"));

            AddSerials("SN-X10-0001");
            // The refused submit leaves both the scanned row and the count unchanged.
            AndroidHost.Click("SubmitBtn");
            RunUntil(() => AndroidHost.Toasts.Contains("The items do not fit this order"));
            Assert.Equal(new[] { "SN-X10-0001" }, Texts("CuSerialId"));
            Assert.Equal("1/1", Text("ScanQtyTxtV"));
        }

        [Fact]
        public void MissingOrdersAreToldInsteadOfListed()
        {
            // The data holds no orders for recipient A1001, so the list gives a toast and no rows.
            Start(typeof(SalesOrderMain), ("AgentCustomerName", "A1001"));
            RunUntil(() => AndroidHost.Toasts.Count > 0);
            Assert.Equal(new[] { "No Sales Order available" }, AndroidHost.Toasts);
            Assert.Empty(Texts("SOrderNumberTxtV"));

            // An unknown order number makes the status call fail with a generic toast and an empty
            // line list.
            StartScan("SO9999", "0", "0");
            AndroidHost.Click("StatusBtn");
            RunUntil(() => AndroidHost.Toasts.Contains("Something went wrong"));
            Assert.Empty(Texts("StatusItemCode"));
        }

        [Fact]
        public void ASlowPortalLeavesTheOrderScreensFreeAndIsToldWhenItFails()
        {
            // With the portal answering late, the screen opens and takes input at once, and the
            // failure arrives later as a toast.
            Answer(null, 3000);
            Start(typeof(SalesOrderMain), Transfer);
            Assert.Empty(AndroidHost.Toasts);
            RunUntil(() => AndroidHost.Toasts.Count > 0);
            Assert.Equal(new[] { "Connection Timeout: Check your internet connection" }, AndroidHost.Toasts);

            StartScan("SO1001", "5", "1");
            AndroidHost.Type("SerialNoEdit", "SN-X10-0001");
            AndroidHost.Click("AddSerialBtn");
            // Add, submit and status are all clicked before any answer comes back. The order of
            // the four toasts is not fixed, so they are sorted ordinally before comparing.
            AndroidHost.Click("SubmitBtn");
            AndroidHost.Click("StatusBtn");
            Assert.Empty(AndroidHost.Toasts);
            RunUntil(() => AndroidHost.Toasts.Count == 4);
            Assert.Equal(new[] { "Connection Timeout V04", "Connection Timeout: Check your internet connection", "Serial SN-X10-0001 is not in your stock", "Something went wrong" },
                AndroidHost.Toasts.OrderBy(t => t, System.StringComparer.Ordinal));
        }
    }
}
