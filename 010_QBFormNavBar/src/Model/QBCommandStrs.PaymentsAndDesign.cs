/*
 * Holds the payment-service, form-design and online-payment command strings of the partial
 * QBCommandStrs class as compile-time constants. Most are qbw: commands, several of them
 * qbw:browser commands that wrap a web address. A C# const is copied into each caller at compile
 * time, so changing a value means rebuilding the code that reads it.
 */
namespace QBFormNavBar.Model
{
    public static partial class QBCommandStrs
    {
        /// <summary>
        /// Each of these qbw:browser strings puts HideURL=yes first and url last, so no '&amp;'
        /// follows the embedded address and its own unescaped '?' query stays inside the url value.
        /// </summary>
        public const string kQBIPDCmdAddCreditCard = "qbw:browser?HideURL=yes&url=http://paymentsolutions.vendor.example/ipd/?p_prioritycode=ccpaymentstab";
        public const string kQBIPDCmdAddEcheck = "qbw:browser?HideURL=yes&url=http://paymentsolutions.vendor.example/ipd/?p_prioritycode=checkpaymentstab";
        public const string kQBIPDCmdAddCheckScanning = "qbw:browser?HideURL=yes&url=http://paymentsolutions.vendor.example/ipd/?p_prioritycode=checkscanpaymentstab";
        /// <summary>
        /// These four are bare command names without the qbw: prefix or any parameters.
        /// </summary>
        public const string kQBIPDCmdSwipe = "Swipe";
        public const string kQBIPDCmdScanChecks = "ScanChecks";
        public const string kQBIPDCmdSetupRecPay = "SetupRecPayments";
        public const string kQBIPDCmdAuthCapture = "AuthCapture";
        public const string kQBIPDCmdSearchTrans = "qbw:browser?HideURL=yes&url=https://merchantcenter.vendor.example/portal/portal/qbms/Init/?targetPage=/Search+and+reporting/Search+for+transactions";
        public const string kQBIPDCmdGetOnlinePay = "qbw:getonlinepayments";
        public const string kQBIPDCmdEditPayPref = "qbw:preferences?tab=payments";
        public const string kQBIPDCmdPaySnapshot = "qbw:dashboard?tabIndex=1";

        public const string kQBCustomizationDesign = "qbw:FormCustIMLaunchFromCust";
        public const string kQBApplySavedDesign = "qbw:FormCustReApplyDesignLaunch";
        /// <summary>
        /// Unlike the other browser commands here, this one omits HideURL and puts url first,
        /// followed by External=y.
        /// </summary>
        public const string kQBGetALogo = "qbw:browser?url=http://intuit.99designs.com/&External=y";

        /// <summary>
        /// Each _PAAF constant pairs with the unsuffixed one above it and differs only in the
        /// address it opens.
        /// </summary>
        public const string KQBCmdLaunchOnlinePayment = "qbw:browser?HideURL=yes&url=https://ipn.vendor.example/svc/affiliate/OnlinePayButton_2013";
        public const string KQBCmdLaunchOnlinePayment_PAAF = "qbw:browser?HideURL=yes&url=http://paymentsolutions.vendor.example/ipd/?p_prioritycode=PAAFIPNribbonicon";
        public const string KQBCmdOnlinePaymentSettings = "qbw:OnlinePayments";
        public const string KQBCmdAboutOnlinePayment = "qbw:browser?HideURL=yes&url=https://ipn.vendor.example/svc/affiliate/SplitMenu_2013";
        public const string KQBCmdAboutOnlinePayment_PAAF = "qbw:browser?HideURL=yes&url=http://paymentsolutions.vendor.example/ipd/?p_prioritycode=PAAFIPNaboutonlineinvpmts";


        public const string KQBCmdPaafNotEnabled = "qbw:qbpaaf_not_enabled";

    }

}
