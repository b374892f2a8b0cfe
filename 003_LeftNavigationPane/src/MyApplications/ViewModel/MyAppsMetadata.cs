/*
 * Shared constants for the My Apps feature: request and header key names, button labels, refresh
 * timing values, the names of the app-recommendation metadata fields with their array slots, and
 * the names of the host marketing variables those fields are read from.
 */
namespace LeftNavigationPane.MyApplications.ViewModel
{
    /// <summary>
    /// All members are public static fields and are read directly by the pane view model and the
    /// login states.
    /// </summary>
    public static class MyAppsMetadata
    {
        public static string _syncNotSetup = "File Not Synced";
        public static string _AppId = "appId";
        public static string _MasterAppId = "masterAppId";
        public static string _RealmId = "realmId";
        public static string _AppContext = "appContext";
        public static string _nextUrl = "nexturl";
        /// <summary>
        /// This and the next key are used as HTTP header names in
        /// StrongHintState.PostRequestAndGetResponse.
        /// </summary>
        public static string _xoauth_opaque_token = "xoauth_opaque_token";
        public static string _xoauth_license_number = "xoauth_license_number";
        /// <summary>
        /// These two labels are assigned to RecoAppButtonName: this one for recommended apps, the
        /// next for subscribed apps that are activated.
        /// </summary>
        public static string _RecoAppWPFButtonName = "Start Free Trial";
        public static string _SubscribedAppWPFButtonName = "Activate For This Company File";
        /// <summary>
        /// 1440 minutes is 24 hours; the tick handler multiplies it by 60 to get 86,400 seconds.
        /// </summary>
        public static int _RefreshMins = 1440;
        /// <summary>
        /// The number of short-interval refreshes allowed before the pane view model falls back to
        /// the daily interval.
        /// </summary>
        public static int _RefreshCount = 2;
        public static int _RefreshAppsFirstIntervalSeconds = 90; //1.5 min
        public static int _RefreshAppsSecondIntervalSeconds = 300; //5mins
        /// <summary>
        /// Multiplied by 3600, this gives the 21,600-second timer period used between refresh
        /// checks.
        /// </summary>
        public static int _RefreshDefaultIntervalHours = 6;

        //Metadata fields
        public static string _NumberOfEmployees = "NumberOfEmployees";
        /// <summary>
        /// The order of these key names does not follow their slots; for example ApplicationEdition
        /// is listed near the end here but has slot 0 below.
        /// </summary>
        public static string _NumberOfCustomers = "NumberOfCustomers";
        public static string _Industry = "Industry";
        public static string _DateOfFirstInstall = "DateOfFirstInstall";
        public static string _EstimationEnabled = "EstimationEnabled";
        public static string _InventoryEnabled = "InventoryEnabled";
        public static string _TrackingTimeEnabled = "TrackingTimeEnabled";
        public static string _FileSyncEnabled = "FileSyncEnabled";
        public static string _NumberOfVendors = "NumberOfVendors";
        public static string _ApplicationEdition = "ApplicationEdition";
        public static string _NumberOfItems = "NumberOfItems";
        public static string _CreditCardSaleNumTxn = "CreditCardSaleNumTxn";
        public static string _CreditCardSaleMonthlyAverage = "CreditCardSaleMonthlyAverage";

        //Slots of the metadata fields in DashboardRequest.DataForAppRecommendation
        public static int _DataForAppRecommendation = 12;
        /// <summary>
        /// The indexes run from 0 through 11, one per metadata field, which fills all 12 slots
        /// given by _DataForAppRecommendation. A new field needs the next index and a larger count.
        /// </summary>
        public static int _DataForAppRecommendation_ApplicationEdition = 0;
        public static int _DataForAppRecommendation_FirstInstall = 1;
        public static int _DataForAppRecommendation_Customers = 2;
        public static int _DataForAppRecommendation_Employees = 3;
        public static int _DataForAppRecommendation_Vendors = 4;
        public static int _DataForAppRecommendation_Industry = 5;
        public static int _DataForAppRecommendation_Inventory = 6;
        public static int _DataForAppRecommendation_Estimate = 7;
        public static int _DataForAppRecommendation_IsSyncEnabled = 8;
        public static int _DataForAppRecommendation_NumberOfItems = 9;
        public static int _DataForAppRecommendation_CreditCardSaleNumTxn = 10;
        public static int _DataForAppRecommendation_CreditCardSaleMonthlyAverage = 11;

        //Host marketing (ACE) variables read for the metadata fields
        public static string _MarketingDataNumberOfItems = "MarketingDataNumberOfItems";
        public static string _PaymentServicesCreditCardSaleNumTxn = "PaymentServicesCreditCardSaleNumTxn";
        public static string _PaymentServicesCreditCardSaleMonthlyAverage = "PaymentServicesCreditCardSaleMonthlyAverage";
    }
}
