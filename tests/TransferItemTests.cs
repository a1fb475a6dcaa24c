/*
 * Covers AgentCustomerCheckActivity, where the logged-in agent picks a transfer recipient: another
 * agent from a searchable list, or a new customer saved through a form. Each path stores the
 * recipient and a transfer type, A for the agent and C for the customer, then opens SalesOrderMain
 * on that recipient's orders. The last test drives the spinner dialog on its own to pin down its
 * filtering and the position it reports.
 */
using System.Collections.Generic;
using Android.App;
using IN.GalaxyOfAndroid.SpinerDialogLib;
using renroria.TransferItemModule;
using Xunit;

namespace renroria.Tests
{
    public class TransferItemTests : AppTest
    {
        [Fact]
        public void ChoosingAnAgentOpensThatAgentsSalesOrders()
        {
            Start(typeof(AgentCustomerCheckActivity), ("AgentIDLogin", "A1001"));
            AndroidHost.Click("SelectAgentBtn");
            RunUntil(() => AndroidHost.OpenDialog != null);
            // Rows read as ID and name, but picking row 1 stores only the ID, A1003.
            Assert.Equal(new[] { "A1002 - Nur Aisyah", "A1003 - Lim Wei Jie", "L0001 - Siti Hajar" }, Texts("text1"));
            AndroidHost.Click("text1", 1);

            Assert.Null(AndroidHost.OpenDialog);
            Assert.IsType<SalesOrderMain>(AndroidHost.Top);
            Assert.Equal("A1003", Pref("AgentCustomerName"));
            Assert.Equal("A", Pref("TransferType"));
            RunUntil(() => Texts("SOrderNumberTxtV").Count > 0);
            Assert.Equal(new[] { "SO1003" }, Texts("SOrderNumberTxtV"));
        }

        [Fact]
        public void SavingACustomerOpensTheCustomersSalesOrders()
        {
            Start(typeof(AgentCustomerCheckActivity), ("AgentIDLogin", "A1001"));
            AndroidHost.Type("CustomerNAmeEdit", "Tan Mei Ling");
            AndroidHost.Type("CustomerDateTxt", "1990-04-01");
            // Spinner entries are picked by index.
            AndroidHost.Select("spinner_phone", 4);
            AndroidHost.Type("CustomerContNumberEdit", "91234567");
            AndroidHost.Type("CustomerEmailEdit", "mei@example.com");
            AndroidHost.Select("spinner_Gender", 1);
            AndroidHost.Click("CustomerSaveBtn");

            RunUntil(() => AndroidHost.Top is SalesOrderMain);
            Assert.Equal("Tan Mei Ling", Pref("AgentCustomerName"));
            Assert.Equal("C", Pref("TransferType"));
            // Unlike the agent path, the customer is stored by name and given a separate transfer
            // number.
            Assert.Equal("TC00001", Pref("TransferNo"));
            RunUntil(() => Texts("SOrderNumberTxtV").Count > 0);
            Assert.Equal(new[] { "SO1004" }, Texts("SOrderNumberTxtV"));
        }

        [Fact]
        public void CustomerFormWantsANameAndANumber()
        {
            Start(typeof(AgentCustomerCheckActivity), ("AgentIDLogin", "A1001"));
            // The name is checked before the number, and neither failure stores a recipient.
            AndroidHost.Click("CustomerSaveBtn");
            Assert.Equal("Fill in the customer name", Error("CustomerNAmeEdit"));
            AndroidHost.Type("CustomerNAmeEdit", "Tan Mei Ling");
            AndroidHost.Click("CustomerSaveBtn");
            Assert.Equal("Fill in the contact number", Error("CustomerContNumberEdit"));
            Assert.IsType<AgentCustomerCheckActivity>(AndroidHost.Top);
            Assert.Null(Pref("AgentCustomerName"));
        }

        [Fact]
        public void ASlowPortalLeavesTheTransferScreenFreeAndIsToldWhenItFails()
        {
            Answer(null, 3000);
            Start(typeof(AgentCustomerCheckActivity), ("AgentIDLogin", "A1001"));
            // Both calls start before any answer comes back, each fails with the same timeout
            // toast, and no dialog is left open.
            AndroidHost.Click("SelectAgentBtn");
            AndroidHost.Type("CustomerNAmeEdit", "Tan Mei Ling");
            AndroidHost.Type("CustomerContNumberEdit", "91234567");
            AndroidHost.Click("CustomerSaveBtn");
            Assert.Empty(AndroidHost.Toasts);
            RunUntil(() => AndroidHost.Toasts.Count == 2);
            Assert.All(AndroidHost.Toasts, t => Assert.Equal("Connection Timeout: Check your internet connection", t));
            Assert.Null(AndroidHost.OpenDialog);
            Assert.IsType<AgentCustomerCheckActivity>(AndroidHost.Top);
        }

        [Fact]
        public void SpinnerDialogFiltersAsTypedAndAnswersThePositionInTheFullList()
        {
            Start(typeof(AgentCustomerCheckActivity));
            var picked = new List<(string, int)>();
            var dialog = new SpinnerDialog(AndroidHost.Top, new List<string> { "Apple", "Banana", "Cherry", "Mango" }, "Fruit", "Close");
            dialog.BindOnSpinerListener((item, position) => picked.Add((item, position)));
            dialog.ShowSpinerDialog();

            // The filter ignores case, so AN matches Banana and Mango.
            AndroidHost.Type("searchBox", "AN");
            Assert.Equal(new[] { "Banana", "Mango" }, Texts("text1"));
            AndroidHost.Click("text1", 1);
            // Row 1 of the filtered list is reported as Mango at 3, its index in the full list,
            // not 1.
            Assert.Equal(new[] { ("Mango", 3) }, picked);
            Assert.Null(AndroidHost.OpenDialog);

            dialog.ShowSpinerDialog();
            // Close shuts the dialog without reporting a pick, so picked still holds one entry.
            AndroidHost.Click("close");
            Assert.Null(AndroidHost.OpenDialog);
            Assert.Single(picked);
        }
    }
}
