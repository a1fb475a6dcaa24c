/*
 * Turns taps on a set of menu entries into screen launches. OnCreateView finds eleven entry views
 * and hides eight of them for the "Non-Stock Agent (L0)" level. It then registers this fragment as
 * the click listener for all of them. OnClick reads the logged-in agent id from shared
 * preferences. When an id is present, the transfer entry opens AgentCustomerCheckActivity, and
 * every other entry opens WebAlternativeActivity with the agent id and a page number from "2" to
 * "11", which that activity maps to a title and URL.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using renroria.Activities;
using renroria.TransferItemModule;
using System;
using System.Text;

namespace renroria.Fragments
{
    public class MenuFrg : Android.Support.V4.App.Fragment, Android.Views.View.IOnClickListener
    {
        RelativeLayout lTransferItem;
        RelativeLayout lSalesOrder;
        RelativeLayout lRecruitedAgent;
        RelativeLayout lRecruiteNewAgent;
        RelativeLayout lScanAttendence;
        RelativeLayout lStockOnHand;
        RelativeLayout lOutGoingSales;
        RelativeLayout lInComingSales;
        RelativeLayout lAgreement;
        RelativeLayout lSalesKit;
        RelativeLayout lSalesPerformance;
        /// <summary>
        /// Kept from OnCreateView so OnClick can read the stored agent id at tap time rather than
        /// at view creation.
        /// </summary>
        ISharedPreferences prefs;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.app_bar_menu, container, false);

            lTransferItem = view.FindViewById<RelativeLayout>(Resource.Id.transfer_item);
            lSalesOrder = view.FindViewById<RelativeLayout>(Resource.Id.sales_order);
            lRecruitedAgent = view.FindViewById<RelativeLayout>(Resource.Id.recruited);
            lRecruiteNewAgent = view.FindViewById<RelativeLayout>(Resource.Id.recruit_new_agent);
            lScanAttendence = view.FindViewById<RelativeLayout>(Resource.Id.qr_attendence);
            lStockOnHand = view.FindViewById<RelativeLayout>(Resource.Id.stock_on_hand);
            lOutGoingSales = view.FindViewById<RelativeLayout>(Resource.Id.my_outgoing_sales);
            lInComingSales = view.FindViewById<RelativeLayout>(Resource.Id.my_incoming_sales);
            lAgreement = view.FindViewById<RelativeLayout>(Resource.Id.agreement);
            lSalesKit = view.FindViewById<RelativeLayout>(Resource.Id.sales_kit);
            lSalesPerformance = view.FindViewById<RelativeLayout>(Resource.Id.sales_performance);

            prefs = Android.Preferences.PreferenceManager.GetDefaultSharedPreferences(Context);
            // For L0 agents eight entries are hidden, sales order and agreement keep their layout
            // visibility, and sales performance is forced visible; with no else branch, other
            // levels keep whatever the layout defines.
            if(prefs.GetString("AgentLevel", "") == "Non-Stock Agent (L0)")
            {
                lTransferItem.Visibility = ViewStates.Gone;
                lRecruitedAgent.Visibility = ViewStates.Gone;
                lRecruiteNewAgent.Visibility = ViewStates.Gone;
                lOutGoingSales.Visibility = ViewStates.Gone;
                lInComingSales.Visibility = ViewStates.Gone;
                lSalesKit.Visibility = ViewStates.Gone;
                lScanAttendence.Visibility = ViewStates.Gone;
                lStockOnHand.Visibility = ViewStates.Gone;
                lSalesPerformance.Visibility = ViewStates.Visible;
            }

                // Listeners go on all eleven entries, hidden ones included; views set to Gone take
                // no touches, so those cannot fire.
                lTransferItem.SetOnClickListener(this);
            lSalesOrder.SetOnClickListener(this);
            lRecruitedAgent.SetOnClickListener(this);
            lRecruiteNewAgent.SetOnClickListener(this);
            lScanAttendence.SetOnClickListener(this);
            lStockOnHand.SetOnClickListener(this);
            lOutGoingSales.SetOnClickListener(this);
            lInComingSales.SetOnClickListener(this);
            lAgreement.SetOnClickListener(this);
            lSalesKit.SetOnClickListener(this);
            lSalesPerformance.SetOnClickListener(this);
            return view;
        }

        public void OnClick(View v)
        {
            // Read on every tap, so a login or logout since the view was created takes effect
            // here.
            String AgentID = prefs.GetString("AgentIDLogin", "");

            // Built before the id check and the switch; the transfer case ignores it.
            var webIntent = new Intent(Activity, typeof(WebAlternativeActivity));
            webIntent.PutExtra("AgentID", AgentID);

            // A missing id reads back as the default, so every tap is ignored until an agent id is
            // stored.
            if (!AgentID.Equals(""))
            {
                // No default case: a view id not listed here does nothing.
                switch (v.Id)
                {
                    case Resource.Id.transfer_item:
                        // Opens its own activity without the agent id extra, and is started
                        // through the fragment rather than its host activity.
                        var TransItemIntent = new Intent(Activity, typeof(AgentCustomerCheckActivity));
                        StartActivity(TransItemIntent);
                        break;
                    case Resource.Id.sales_order:
                        // The key must match WebAlternativeActivity.TAG. For example, an agent id
                        // "A7" and this tap give extras AgentID="A7" and WebAlternative="3", which
                        // the activity shows as "Sales Order", loading one of two landing pages by
                        // agent level.
                        webIntent.PutExtra("WebAlternative", "3");
                        Activity.StartActivity(webIntent);
                        break;
                    case Resource.Id.recruited:
                        // "2" maps to the recruited-agents page in WebAlternativeActivity; the
                        // numbers here and there must stay in step.
                        webIntent.PutExtra("WebAlternative", "2");
                        Activity.StartActivity(webIntent);
                        break;
                    case Resource.Id.recruit_new_agent:
                        webIntent.PutExtra("WebAlternative", "4");
                        Activity.StartActivity(webIntent);
                        break;
                    case Resource.Id.qr_attendence:
                        webIntent.PutExtra("WebAlternative", "5");
                        Activity.StartActivity(webIntent);
                        break;
                    case Resource.Id.stock_on_hand:
                        webIntent.PutExtra("WebAlternative", "6");
                        Activity.StartActivity(webIntent);
                        break;
                    case Resource.Id.my_outgoing_sales:
                        webIntent.PutExtra("WebAlternative", "7");
                        Activity.StartActivity(webIntent);
                        break;
                    case Resource.Id.my_incoming_sales:
                        webIntent.PutExtra("WebAlternative", "8");
                        Activity.StartActivity(webIntent);
                        break;
                    case Resource.Id.agreement:
                        webIntent.PutExtra("WebAlternative", "9");
                        Activity.StartActivity(webIntent);
                        break;
                    case Resource.Id.sales_kit:
                        webIntent.PutExtra("WebAlternative", "10");
                        Activity.StartActivity(webIntent);
                        break;
                    case Resource.Id.sales_performance:
                        // "11" is the highest selector WebAlternativeActivity handles; any new
                        // entry needs a matching case there.
                        webIntent.PutExtra("WebAlternative", "11");
                        Activity.StartActivity(webIntent);
                        break;
                }
            }
        }
    }
}
