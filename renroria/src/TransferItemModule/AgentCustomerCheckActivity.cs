/*
 * Lets a logged-in agent choose who receives the items. The receiver is either another agent,
 * picked from a list fetched from the agent web service, or a new customer whose details are
 * posted to that service. Both paths end in OpenSalesOrder, which stores the receiver name,
 * transfer type and transfer number in the default shared preferences and then starts
 * SalesOrderMain. The agent code is read from the preference "AgentIDLogin", and an empty code is
 * sent when it is unset. A network failure shows a toast and leaves the screen as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V7.App;
using Android.Widget;
using IN.GalaxyOfAndroid.SpinerDialogLib;
using Newtonsoft.Json;
using renroria.HelperTransferItem;
using renroria.Models;

namespace renroria.TransferItemModule
{
    [Activity(Label = "Transfer Item", Theme = "@style/AppTheme")]
    public class AgentCustomerCheckActivity : AppCompatActivity
    {
        Android.Support.V7.Widget.Toolbar toolbar;
        EditText CustomerNAmeEdit;
        EditText CustomerDateTxt;
        Spinner spinner_phone;
        EditText CustomerContNumberEdit;
        EditText CustomerEmailEdit;
        Spinner spinner_Gender;
        /// <summary>
        /// The gender spinner's items; the position selected in the spinner indexes this list when
        /// the customer is saved.
        /// </summary>
        List<MdlGender> genders;
        ISharedPreferences prefs;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.AgentCustomerCheck);

            toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            if (SupportActionBar != null)
            {
                SupportActionBar.SetDisplayShowHomeEnabled(true);
                SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            }
            // The up arrow just closes this screen.
            toolbar.NavigationClick += (sender, e) => Finish();

            prefs = PreferenceManager.GetDefaultSharedPreferences(this);

            CustomerNAmeEdit = FindViewById<EditText>(Resource.Id.CustomerNAmeEdit);
            CustomerDateTxt = FindViewById<EditText>(Resource.Id.CustomerDateTxt);
            spinner_phone = FindViewById<Spinner>(Resource.Id.spinner_phone);
            CustomerContNumberEdit = FindViewById<EditText>(Resource.Id.CustomerContNumberEdit);
            CustomerEmailEdit = FindViewById<EditText>(Resource.Id.CustomerEmailEdit);
            spinner_Gender = FindViewById<Spinner>(Resource.Id.spinner_Gender);

            // The save handler reads SpinnerPhoneCodeCountry.category by the selected position, so
            // the spinner and that lookup must use the same list.
            spinner_phone.Adapter = new SpinnerPhoneCountryAdapter(this, SpinnerPhoneCodeCountry.category);
            genders = new List<MdlGender>
            {
                new MdlGender { GenderTittle = "Male", GenderCode = "M" },
                new MdlGender { GenderTittle = "Female", GenderCode = "F" }
            };
            spinner_Gender.Adapter = new SpinnerGenderAdapter(this, genders);

            FindViewById<Button>(Resource.Id.SelectAgentBtn).Click += SelectAgentBtn_Click;
            FindViewById<Button>(Resource.Id.CustomerSaveBtn).Click += CustomerSaveBtn_Click;
        }

        private async void SelectAgentBtn_Click(object sender, EventArgs e)
        {
            string agentID = prefs.GetString("AgentIDLogin", "");
            try
            {
                using (var webclient = new WebClient())
                {
                    string result = await webclient.DownloadStringTaskAsync("http://agent-portal.example/LKSWS/CheckAgent.aspx?AgentCode=" + Uri.EscapeDataString(agentID));
                    // Only a WebException is handled in this method; an error from
                    // DeserializeObject is not caught here.
                    List<AgentDetail> agents = JsonConvert.DeserializeObject<CheckAgent>(result).lst;

                    // Entries read "code - full name" and keep the order of agents, so the
                    // position the dialog reports indexes agents directly.
                    var spinnerDialog = new SpinnerDialog(this, agents.Select(a => a.AgentCode + " - " + a.FullName).ToList(), "Select Agent", "Close");
                    spinnerDialog.BindOnSpinerListener((item, position) =>
                        OpenSalesOrder(agents[position].AgentCode, "A", agents[position].AgentCode));
                    spinnerDialog.ShowSpinerDialog();
                }
            }
            catch (WebException)
            {
                Toast.MakeText(this, "Connection Timeout: Check your internet connection", ToastLength.Short).Show();
            }
        }

        private async void CustomerSaveBtn_Click(object sender, EventArgs e)
        {
            // Only the name and contact number are required; an empty one gets an error mark and
            // nothing is sent. Date and email may be empty.
            if (CustomerNAmeEdit.Text == "")
            {
                CustomerNAmeEdit.SetError("Fill in the customer name", null);
                return;
            }
            if (CustomerContNumberEdit.Text == "")
            {
                CustomerContNumberEdit.SetError("Fill in the contact number", null);
                return;
            }

            // Gender is sent as its code (M or F), and the phone prefix as the chosen country's
            // dial code with surrounding spaces trimmed.
            var customer = new MdlCustomerData
            {
                CustomerNAmeEdit = CustomerNAmeEdit.Text,
                CustomerDateTxt = CustomerDateTxt.Text,
                CustomerContNumberEdit = CustomerContNumberEdit.Text,
                CustomerEmailEdit = CustomerEmailEdit.Text,
                spinner_Gender = genders[spinner_Gender.SelectedItemPosition].GenderCode,
                spinner_phone = SpinnerPhoneCodeCountry.category[spinner_phone.SelectedItemPosition].dial_CountryCode.Trim()
            };
            try
            {
                using (var webclient = new WebClient())
                {
                    webclient.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // The customer goes as a JSON body, and the reply supplies the receiver name,
                    // transfer type and number that the sales order screens read.
                    string result = await webclient.UploadStringTaskAsync("http://agent-portal.example/LKSWS/CustomerData.aspx?AgentCode=" + Uri.EscapeDataString(prefs.GetString("AgentIDLogin", "")), "POST", JsonConvert.SerializeObject(customer));
                    MdlCustomerDataReturn created = JsonConvert.DeserializeObject<MdlCustomerDataReturn>(result);
                    OpenSalesOrder(created.AgentCustomerName, created.TransferType, created.TransferNo);
                }
            }
            catch (WebException)
            {
                Toast.MakeText(this, "Connection Timeout: Check your internet connection", ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Commit writes the three values synchronously before the next activity starts, and it
        /// overwrites the values of any earlier transfer.
        /// </summary>
        private void OpenSalesOrder(string agentCustomerName, string transferType, string transferNo)
        {
            ISharedPreferencesEditor editor = prefs.Edit();
            editor.PutString("AgentCustomerName", agentCustomerName);
            editor.PutString("TransferType", transferType);
            editor.PutString("TransferNo", transferNo);
            editor.Commit();

            StartActivity(new Intent(this, typeof(SalesOrderMain)));
        }
    }
}
