/*
 * Drives the ribbon controls for a form whose buttons deal with applying payments, credits and
 * payment services, using key/value strings sent by the host. The getters ask c for each control's
 * ControlData by a StringResources key. The update methods cast those results to ButtonData or
 * MenuItemData and then change visibility, enabled state, labels, icons or commands.
 * UpdateIPDBasedOnServices joins the keys of its input into one string and picks a whole button
 * layout from it. UpdateData and UpdatePreference act pair by pair instead, and UpdateData then
 * hands the same string to the base class. UpdatePreference reaches UpdateSimpleStartPref, which
 * collapses controls here and then defers to the base.
 */
using System;
using QBFormNavBar.Model;
using System.Windows;
using QBFormNavBar;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// Extends QBFormNavBarVMBase, from which c, Delimiter, EqualTo and the shared controls used
    /// below are inherited: ScanChecks, Swipe, Print, ProcessPayReceipt and the rest.
    /// </summary>
    public class QBFormNavBarVMAppPay : QBFormNavBarVMBase
    {
        public QBFormNavBarVMAppPay(BaseRibbonControl val)
            : base(val)
        {
        }

        /// <summary>
        /// Each getter repeats the lookup through c on every read and caches nothing, so each cast
        /// below works on a fresh result.
        /// </summary>
        public ControlData CreateInvoices
        {
            get { return c.getControlDataObj(StringResources.KeyCreateInvoicessButton); }
        }

        public ControlData OpenInvoices
        {
            get { return c.getControlDataObj(StringResources.KeyOpenInvoicessButton); }
        }

        public ControlData FindCustOrInv
        {
            get { return c.getControlDataObj(StringResources.KeyFindCustOrInvButton); }
        }

        public ControlData AutoApplyPayment
        {
            get { return c.getControlDataObj(StringResources.KeyAutoApplyPaymentButton); }
        }

        public ControlData DiscountsCredits
        {
            get { return c.getControlDataObj(StringResources.KeyDiscountsCreditsButton); }
        }

        public ControlData PrnCrMemo
        {
            get { return c.getControlDataObj(StringResources.KeyPrintCreditMemo); }
        }

        public ControlData EnablePayment
        {
            get { return c.getControlDataObj(StringResources.KeyEnablePaymentButton); }
        }

        public ControlData IPDSpotRP
        {
            get { return c.getControlDataObj(StringResources.KeyIPDSpotRP); }
        }

        /// <summary>
        /// Visibility comes from FormsFeaturesBridge rather than a host settings string;
        /// printCrMemoMenuItem is used without a null check, so PrnCrMemo must resolve to a
        /// MenuItemData here.
        /// </summary>
        public void ShowPrintCrMemoMenuItem()
        {
            MenuItemData printCrMemoMenuItem = PrnCrMemo as MenuItemData;
            // The feature flag is read again on each call, so calling this after the flag changes
            // brings the menu item up to date.
            bool isPrintCreditMemoEnabled = QBFormNavBar.Model.FormsFeaturesBridge.GetPrintCreditMemoStatus();
            if(isPrintCreditMemoEnabled)
            {
                printCrMemoMenuItem.Visibility = Visibility.Visible;
            }
            else
            {
                printCrMemoMenuItem.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Picks one of the fixed layouts in the switch for the payment-service buttons, based on
        /// which service keys the host reports. propertyStr holds pairs separated by Delimiter,
        /// with key and value separated by EqualTo. Only the keys decide the layout, but each value
        /// must still parse as an Int16.
        /// </summary>
        public override void UpdateIPDBasedOnServices(string propertyStr)
        {
            // These casts are used below without null checks, so each of these inherited controls
            // must be a ButtonData when this runs.
            ButtonData scanChecks = ScanChecks as ButtonData;
            ButtonData swipe = Swipe as ButtonData;
            ButtonData addCreditCardProcessing = AddCreditCardProcessing as ButtonData;
            ButtonData addEcheckProcessing = AddEcheckProcessing as ButtonData;
            ButtonData addCheckScanning = AddCheckScanning as ButtonData;
            ButtonData editPayPref = EditPayPref as ButtonData;
            ButtonData setupRecPayments = SetupRecPayments as ButtonData;
            ButtonData authorizeCapture = AuthorizeCapture as ButtonData;
            ButtonData searchTrans = SearchTrans as ButtonData;
            ButtonData getOnlinePayments = GetOnlinePayments as ButtonData;

            ButtonData paySnapshot = PaySnapshot as ButtonData;

            String[] ipdary;
            String[] ipdval;
            String ksval;

            // An empty propertyStr splits into a single empty entry, which the check below skips.
            // ksval then stays empty and the default layout applies.
            ipdary = propertyStr.Split(this.Delimiter);
            ksval = "";
            foreach (String ipdpair in ipdary)
            {
                ipdval = ipdpair.Split(this.EqualTo);

                // Entries that are empty, or that don't split into exactly two parts, are ignored.
                // A value that is not a whole number in the Int16 range makes Int16.Parse throw,
                // which aborts the update before any control changes.
                if ((!ipdpair.Equals("")) && (ipdval.Length == 2))
                {
                    Int16 x = Int16.Parse(ipdval[1]);
                    // Keys are appended in input order with nothing between them, and values play
                    // no part. For example, MASEnabled with value 1 followed by ScanChecksEnabled
                    // with value 0 gives MASEnabledScanChecksEnabled, which is in the first case
                    // group. The same keys in reverse order give ScanChecksEnabledMASEnabled,
                    // which matches no case and falls to default.
                    ksval += ipdval[0];
                }
            }

            switch (ksval)
            {
                // Fully active service states. The three sign-up buttons are collapsed, every
                // service button is shown, and searchTrans and editPayPref get their normal
                // commands.
                case "BoardedPaafUser":
                case "ActivatedPaafUser":
                case "CompletePaafUser":                            
                case "AllEnabled":
                case "MASEnabledScanChecksEnabled":
                    addCreditCardProcessing.Visibility = Visibility.Collapsed;
                    addEcheckProcessing.Visibility = Visibility.Collapsed;
                    addCheckScanning.Visibility = Visibility.Collapsed;
                    editPayPref.Visibility = Visibility.Visible;
                    setupRecPayments.Visibility = Visibility.Visible;
                    authorizeCapture.Visibility = Visibility.Visible;
                    searchTrans.Visibility = Visibility.Visible;
                    getOnlinePayments.Visibility = Visibility.Visible;
                    paySnapshot.Visibility = Visibility.Visible;

                    swipe.Visibility = Visibility.Visible;
                    scanChecks.Visibility = Visibility.Visible;
                    // CmdValue is assigned only in this case group. The other layouts leave
                    // searchTrans and editPayPref with whatever command the last call stored.
                    searchTrans.CmdValue = Wpf2QBForms.GetIPDSearchTransURL();
                    editPayPref.CmdValue = "qbw:preferences?tab=payments";

                    // Boarded and Activated collapse getOnlinePayments. Boarded also replaces both
                    // commands just set above with qbw:qbpaaf_not_enabled, so these assignments
                    // must come after the ones above.
                    if ((ksval.Equals("BoardedPaafUser")) || (ksval.Equals("ActivatedPaafUser")))
                    {
                        getOnlinePayments.Visibility = Visibility.Collapsed;
                        if (ksval.Equals("BoardedPaafUser"))
                        {
                            searchTrans.CmdValue = "qbw:qbpaaf_not_enabled";
                            editPayPref.CmdValue = "qbw:qbpaaf_not_enabled";
                        }
                    }

                    break;
                
                // MASEnabled alone keeps addEcheckProcessing offered and shows swipe, while
                // addCreditCardProcessing, addCheckScanning and scanChecks are collapsed.
                case "MASEnabled":
                    addCreditCardProcessing.Visibility = Visibility.Collapsed;
                    addEcheckProcessing.Visibility = Visibility.Visible;
                    addCheckScanning.Visibility = Visibility.Collapsed;
                    editPayPref.Visibility = Visibility.Visible;
                    setupRecPayments.Visibility = Visibility.Visible;
                    authorizeCapture.Visibility = Visibility.Visible;
                    searchTrans.Visibility = Visibility.Visible;
                    getOnlinePayments.Visibility = Visibility.Visible;
                    paySnapshot.Visibility = Visibility.Visible;

                    swipe.Visibility = Visibility.Visible;
                    scanChecks.Visibility = Visibility.Collapsed;
                    break;
                
                // Enter-checks only offers the credit-card and check-scanning sign-up buttons, and
                // collapses setupRecPayments, authorizeCapture, swipe and scanChecks.
                case "EnterChecksEnabled":
                    addCreditCardProcessing.Visibility = Visibility.Visible;
                    addEcheckProcessing.Visibility = Visibility.Collapsed;
                    addCheckScanning.Visibility = Visibility.Visible;
                    editPayPref.Visibility = Visibility.Visible;
                    setupRecPayments.Visibility = Visibility.Collapsed;
                    authorizeCapture.Visibility = Visibility.Collapsed;
                    searchTrans.Visibility = Visibility.Visible;
                    getOnlinePayments.Visibility = Visibility.Visible;
                    paySnapshot.Visibility = Visibility.Visible;
                    swipe.Visibility = Visibility.Collapsed;
                    scanChecks.Visibility = Visibility.Collapsed;
                    break;
                
                // Scan-checks states, with or without EnterChecksEnabled appended, show scanChecks
                // and offer addCreditCardProcessing, with addCheckScanning collapsed.
                case "ScanChecksEnabledEnterChecksEnabled":
                case "ScanChecksEnabled":
                    addCreditCardProcessing.Visibility = Visibility.Visible;
                    addEcheckProcessing.Visibility = Visibility.Collapsed;
                    addCheckScanning.Visibility = Visibility.Collapsed;
                    editPayPref.Visibility = Visibility.Visible;
                    setupRecPayments.Visibility = Visibility.Collapsed;
                    authorizeCapture.Visibility = Visibility.Collapsed;
                    searchTrans.Visibility = Visibility.Visible;
                    getOnlinePayments.Visibility = Visibility.Visible;
                    paySnapshot.Visibility = Visibility.Visible;
                    swipe.Visibility = Visibility.Collapsed;
                    scanChecks.Visibility = Visibility.Visible;
                    break;

                // Same as MASEnabled except that addCheckScanning is offered in place of
                // addEcheckProcessing.
                case "MASEnabledEnterChecksEnabled":
                    addCreditCardProcessing.Visibility = Visibility.Collapsed;
                    addEcheckProcessing.Visibility = Visibility.Collapsed;
                    addCheckScanning.Visibility = Visibility.Visible;
                    editPayPref.Visibility = Visibility.Visible;
                    setupRecPayments.Visibility = Visibility.Visible;
                    authorizeCapture.Visibility = Visibility.Visible;
                    searchTrans.Visibility = Visibility.Visible;
                    getOnlinePayments.Visibility = Visibility.Visible;
                    paySnapshot.Visibility = Visibility.Visible;
                    swipe.Visibility = Visibility.Visible;
                    scanChecks.Visibility = Visibility.Collapsed;
                    break;

                // NoServiceEnabled and default give the same layout: only addCreditCardProcessing
                // and addEcheckProcessing are shown.
                case "NoServiceEnabled":
                    addCreditCardProcessing.Visibility = Visibility.Visible;
                    addEcheckProcessing.Visibility = Visibility.Visible;
                    addCheckScanning.Visibility = Visibility.Collapsed;
                    editPayPref.Visibility = Visibility.Collapsed;
                    setupRecPayments.Visibility = Visibility.Collapsed;
                    authorizeCapture.Visibility = Visibility.Collapsed;
                    searchTrans.Visibility = Visibility.Collapsed;
                    getOnlinePayments.Visibility = Visibility.Collapsed;
                    paySnapshot.Visibility = Visibility.Collapsed;
                    swipe.Visibility = Visibility.Collapsed;
                    scanChecks.Visibility = Visibility.Collapsed;
                    break;

                // Reached for an empty key list and for any key combination or order not listed
                // above.
                default:
                    addCreditCardProcessing.Visibility = Visibility.Visible;
                    addEcheckProcessing.Visibility = Visibility.Visible;
                    addCheckScanning.Visibility = Visibility.Collapsed;
                    editPayPref.Visibility = Visibility.Collapsed;
                    setupRecPayments.Visibility = Visibility.Collapsed;
                    authorizeCapture.Visibility = Visibility.Collapsed;
                    searchTrans.Visibility = Visibility.Collapsed;
                    getOnlinePayments.Visibility = Visibility.Collapsed;
                    paySnapshot.Visibility = Visibility.Collapsed;
                    swipe.Visibility = Visibility.Collapsed;
                    scanChecks.Visibility = Visibility.Collapsed;
                    break;

            }
        }



        /// <summary>
        /// Applies form-state flags pair by pair, where a value of zero means false and any other
        /// Int16 means true. Keys not named below are ignored here. base.UpdateData then runs on
        /// the whole string, so anything it sets on the same controls takes effect after this loop.
        /// </summary>
        public override void UpdateData(String propertyStr)
        {

            // autoApplyPayment and discountsAndCredits are used without null checks in their
            // cases, so those keys need the controls to be ButtonData.
            ButtonData autoApplyPayment = AutoApplyPayment as ButtonData;
            ButtonData discountsAndCredits = DiscountsCredits as ButtonData;
            ButtonData enablePayment = EnablePayment as ButtonData;
            ButtonData processPayReceipt = ProcessPayReceipt as ButtonData;
            String[] resultValuePair;
            Int16 resultValue = 0;
            foreach (String resultValuePairStr in propertyStr.Split(this.Delimiter))
            {
                resultValuePair = resultValuePairStr.Split(this.EqualTo);

                if ((!resultValuePairStr.Equals("")) && (resultValuePair.Length == 2))
                {
                    // Parsing happens before the key is matched. An unknown key with a non-numeric
                    // value therefore still throws, which stops the remaining pairs and skips the
                    // base call.
                    resultValue = Int16.Parse(resultValuePair[1]);
                    switch (resultValuePair[0])
                    {
                        case "AppPayAutoAppPayButtonState":
                            if (!(resultValue == 0))
                            {
                                autoApplyPayment.IsEnabled = true;
                            }
                            else
                            {
                                autoApplyPayment.IsEnabled = false;
                            }
                            break;

                        case "AppPayDisCreditButtonState":
                            if (!(resultValue == 0))
                            {
                                discountsAndCredits.IsEnabled = true;
                            }
                            else
                            {
                                discountsAndCredits.IsEnabled = false;
                            }
                            break;

                        // A nonzero value shows the apply label and icon, and zero shows the
                        // unapply pair. The relative pack URIs point at icons compiled into the
                        // QBFormNavBar assembly.
                        case "AutoAppPaymentButtonText":
                            if (!(resultValue == 0))
                            {
                                autoApplyPayment.Label = StringResources.LabelAutoApplyPaymentButton;
                                autoApplyPayment.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_autoapplypmnt_20.ico", UriKind.Relative);
                            }
                            else
                            {
                                autoApplyPayment.Label = StringResources.LabelUnApplyPaymentButton;
                                autoApplyPayment.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_autounapplypmnt_20.ico", UriKind.Relative);
                            }
                            break;

                        case "ShowPrintCrMemo":
                            MenuItemData printCrMemoMenuItem = PrnCrMemo as MenuItemData;
                            bool showItem = !(resultValue == 0);
                            // The null check is on the property, which calls c again;
                            // printCrMemoMenuItem itself is a cast and would be null if the control
                            // is not a MenuItemData.
                            if(PrnCrMemo != null)
                            {
                                if (showItem)
                                {
                                    printCrMemoMenuItem.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    printCrMemoMenuItem.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;
                        case "ShowEnableDisablePayment":
                            bool showEnableDisablePayment = !(resultValue == 0);
                            if (EnablePayment != null)
                            
                            {
                                if (showEnableDisablePayment)
                                {
                                    enablePayment.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    enablePayment.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;
                        // A nonzero value selects the Enable label, tooltip and icon, and zero
                        // selects the Disable set. In both branches the tooltip title repeats the
                        // label.
                        case "SetTextDisablePayment":
                            bool setTextDisablePayment = !(resultValue == 0);
                            if (EnablePayment != null)
                            {
                                if (setTextDisablePayment)
                                {
                                    enablePayment.Label = StringResources.LabelEnablePaymentButton;
                                    enablePayment.ToolTipDescription = StringResources.ToolTipEnablePaymentdesc;
                                    enablePayment.ToolTipTitle = StringResources.LabelEnablePaymentButton;
                                    enablePayment.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_EnablePayment_20.ico", UriKind.Relative);
                                }
                                else
                                {
                                    enablePayment.Label = StringResources.LabelDisablePaymentButton;
                                    enablePayment.ToolTipDescription = StringResources.ToolTipDisablePaymentdesc;
                                    enablePayment.ToolTipTitle = StringResources.LabelDisablePaymentButton;
                                    enablePayment.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_DisablePayment_20.ico", UriKind.Relative);
                                }
                            }
                            break;
                        // Switches processPayReceipt between the authorization-receipt and the
                        // process-payment label and icon, with zero giving the process-payment
                        // pair.
                        case "ShowAuthorizationReceipt":
                            bool showAuthorizationReceipt = !(resultValue == 0);
                            if (ProcessPayReceipt != null)
                            {
                                if (showAuthorizationReceipt)
                                {
                                    processPayReceipt.Label = StringResources.LabelAuthorizationReceiptButton;
                                    processPayReceipt.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_AuthorizeReceipt_20.ico", UriKind.Relative);
                                }
                                else
                                {
                                    processPayReceipt.Label = StringResources.LabelProcessPayReceiptButton;
                                    processPayReceipt.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative);
                                }
                            }
                            break;
                    }
                }
            }
            base.UpdateData(propertyStr);
        }

        /// <summary>
        /// Collapses this form's controls for the simplestart preference, skipping any that are
        /// missing or of another type, then lets the base hide its own. Nothing here makes these
        /// controls visible again.
        /// </summary>
        public override void UpdateSimpleStartPref()
        {
            ButtonData discountsAndCredits = DiscountsCredits as ButtonData;
            ButtonData ipdSpotRP = IPDSpotRP as ButtonData;
            ButtonData autoApplyPayment = AutoApplyPayment as ButtonData;
            MenuItemData printMenuItem = Print as MenuItemData;
            ButtonData addCreditCardProcessing = AddCreditCardProcessing as ButtonData;
            if (discountsAndCredits != null) discountsAndCredits.Visibility = Visibility.Collapsed;
            if (ipdSpotRP != null) ipdSpotRP.Visibility = Visibility.Collapsed;
            if (autoApplyPayment != null) autoApplyPayment.Visibility = Visibility.Collapsed;
            if (printMenuItem != null) printMenuItem.Visibility = Visibility.Collapsed;
            if (addCreditCardProcessing != null) addCreditCardProcessing.Visibility = Visibility.Collapsed;
           
            base.UpdateSimpleStartPref();
        }
        /// <summary>
        /// Acts only on the simplestart key. For example, simplestart with 1 calls
        /// UpdateSimpleStartPref and collapses discountsAndCredits and the others, while
        /// simplestart with 0 changes nothing. Every well-formed pair's value is still parsed, so a
        /// non-numeric value on any key throws.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
             String[] resultValuePair;
            foreach (String resultValuePairStr in propertyStr.Split(this.Delimiter))
            {
                resultValuePair = resultValuePairStr.Split(this.EqualTo);

                if ((!resultValuePairStr.Equals("")) && (resultValuePair.Length == 2) )
                {
                    Boolean resultValue = (!(Int16.Parse(resultValuePair[1]) == 0));
                    switch (resultValuePair[0])
                    {
                        case "simplestart":
                            if (resultValue)
                                UpdateSimpleStartPref();
                            break;

                    }
                }
            }
        }

       
    }
}
