using System;
using QBFormNavBar.Model;
using System.Windows;
using QBFormNavBar;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// View model for the payment-received form ribbon; each property looks up its control by a
    /// resource key through c, so a key absent from the ribbon yields whatever c returns for it.
    /// </summary>
    public class QBFormNavBarVMAppPay : QBFormNavBarVMBase
    {
        public QBFormNavBarVMAppPay(BaseRibbonControl val)
            : base(val)
        {
        }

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
        /// Visibility comes from FormsFeaturesBridge rather than a host settings string; hd is used
        /// without a null check, so PrnCrMemo must resolve to a MenuItemData here.
        /// </summary>
        public void ShowPrintCrMemoMenuItem()
        {
            MenuItemData hd = PrnCrMemo as MenuItemData;
            bool isComplete = QBFormNavBar.Model.FormsFeaturesBridge.GetPrintCreditMemoStatus();
            if(isComplete)
            {
                hd.Visibility = Visibility.Visible;
            }
            else
            {
                hd.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Sets payment-service button visibility from a "name=value" list split on Delimiter and
        /// EqualTo; only the names matter, concatenated in input order to pick a case.
        /// </summary>
        public override void UpdateIPDBasedOnServices(string propertyStr)
        {
            ButtonData ipdSc = ScanChecks as ButtonData;
            ButtonData ipdSw = Swipe as ButtonData;
            ButtonData ipdAdd = AddCreditCardProcessing as ButtonData;
            ButtonData ipdEdC = AddEcheckProcessing as ButtonData;
            ButtonData ipdEnC = AddCheckScanning as ButtonData;
            ButtonData ipdPPs = EditPayPref as ButtonData;
            ButtonData ipdSRP = SetupRecPayments as ButtonData;
            ButtonData ipdAC = AuthorizeCapture as ButtonData;
            ButtonData ipdSTP = SearchTrans as ButtonData;
            ButtonData ipdGOP = GetOnlinePayments as ButtonData;

            ButtonData ipdPS = PaySnapshot as ButtonData;

            String[] ipdary;
            String[] ipdval;
            String ksval;

            // Order of pairs is significant: "MASEnabled=1;ScanChecksEnabled=1" builds
            // "MASEnabledScanChecksEnabled", but the reverse order falls to the default case.
            ipdary = propertyStr.Split(this.Delimiter);
            ksval = "";
            foreach (String ipdpair in ipdary)
            {
                ipdval = ipdpair.Split(this.EqualTo);

                // Empty segments and pairs without exactly one separator are skipped, so a
                // trailing delimiter adds nothing to the key.
                if ((!ipdpair.Equals("")) && (ipdval.Length == 2))
                {
                    // The value is parsed only so that a non-numeric or out-of-range value throws;
                    // it does not affect the result, so "MASEnabled=0" still counts as MASEnabled.
                    Int16 x = Int16.Parse(ipdval[1]);
                    ksval += ipdval[0];
                }
            }

            // Every case sets all eleven buttons, so the outcome never depends on earlier calls;
            // each cast button must be non-null here or the assignment throws.
            switch (ksval)
            {
                // Fully enabled states: setup buttons hidden, service buttons shown, with Search
                // Transactions and Payment Preferences given their commands below.
                case "BoardedPaafUser":
                case "ActivatedPaafUser":
                case "CompletePaafUser":                            
                case "AllEnabled":
                case "MASEnabledScanChecksEnabled":
                    ipdAdd.Visibility = Visibility.Collapsed;
                    ipdEdC.Visibility = Visibility.Collapsed;
                    ipdEnC.Visibility = Visibility.Collapsed;
                    ipdPPs.Visibility = Visibility.Visible;
                    ipdSRP.Visibility = Visibility.Visible;
                    ipdAC.Visibility = Visibility.Visible;
                    ipdSTP.Visibility = Visibility.Visible;
                    ipdGOP.Visibility = Visibility.Visible;
                    ipdPS.Visibility = Visibility.Visible;

                    ipdSw.Visibility = Visibility.Visible;
                    ipdSc.Visibility = Visibility.Visible;
                    ipdSTP.CmdValue = Wpf2QBForms.GetIPDSearchTransURL();
                    ipdPPs.CmdValue = "qbw:preferences?tab=payments";

                    // Boarded and Activated users get every fully-enabled button except Get Online
                    // Payments; Boarded users also have both commands redirected to the
                    // not-enabled handler.
                    if ((ksval.Equals("BoardedPaafUser")) || (ksval.Equals("ActivatedPaafUser")))
                    {
                        ipdGOP.Visibility = Visibility.Collapsed;
                        if (ksval.Equals("BoardedPaafUser"))
                        {
                            ipdSTP.CmdValue = "qbw:qbpaaf_not_enabled";
                            ipdPPs.CmdValue = "qbw:qbpaaf_not_enabled";
                        }
                    }

                    break;
                
                case "MASEnabled":
                    ipdAdd.Visibility = Visibility.Collapsed;
                    ipdEdC.Visibility = Visibility.Visible;
                    ipdEnC.Visibility = Visibility.Collapsed;
                    ipdPPs.Visibility = Visibility.Visible;
                    ipdSRP.Visibility = Visibility.Visible;
                    ipdAC.Visibility = Visibility.Visible;
                    ipdSTP.Visibility = Visibility.Visible;
                    ipdGOP.Visibility = Visibility.Visible;
                    ipdPS.Visibility = Visibility.Visible;

                    ipdSw.Visibility = Visibility.Visible;
                    ipdSc.Visibility = Visibility.Collapsed;
                    break;
                
                case "EnterChecksEnabled":
                    ipdAdd.Visibility = Visibility.Visible;
                    ipdEdC.Visibility = Visibility.Collapsed;
                    ipdEnC.Visibility = Visibility.Visible;
                    ipdPPs.Visibility = Visibility.Visible;
                    ipdSRP.Visibility = Visibility.Collapsed;
                    ipdAC.Visibility = Visibility.Collapsed;
                    ipdSTP.Visibility = Visibility.Visible;
                    ipdGOP.Visibility = Visibility.Visible;
                    ipdPS.Visibility = Visibility.Visible;
                    ipdSw.Visibility = Visibility.Collapsed;
                    ipdSc.Visibility = Visibility.Collapsed;
                    break;
                
                case "ScanChecksEnabledEnterChecksEnabled":
                case "ScanChecksEnabled":
                    ipdAdd.Visibility = Visibility.Visible;
                    ipdEdC.Visibility = Visibility.Collapsed;
                    ipdEnC.Visibility = Visibility.Collapsed;
                    ipdPPs.Visibility = Visibility.Visible;
                    ipdSRP.Visibility = Visibility.Collapsed;
                    ipdAC.Visibility = Visibility.Collapsed;
                    ipdSTP.Visibility = Visibility.Visible;
                    ipdGOP.Visibility = Visibility.Visible;
                    ipdPS.Visibility = Visibility.Visible;
                    ipdSw.Visibility = Visibility.Collapsed;
                    ipdSc.Visibility = Visibility.Visible;
                    break;

                case "MASEnabledEnterChecksEnabled":
                    ipdAdd.Visibility = Visibility.Collapsed;
                    ipdEdC.Visibility = Visibility.Collapsed;
                    ipdEnC.Visibility = Visibility.Visible;
                    ipdPPs.Visibility = Visibility.Visible;
                    ipdSRP.Visibility = Visibility.Visible;
                    ipdAC.Visibility = Visibility.Visible;
                    ipdSTP.Visibility = Visibility.Visible;
                    ipdGOP.Visibility = Visibility.Visible;
                    ipdPS.Visibility = Visibility.Visible;
                    ipdSw.Visibility = Visibility.Visible;
                    ipdSc.Visibility = Visibility.Collapsed;
                    break;

                // Identical to the default case; an unknown or empty combination shows only the
                // two setup buttons.
                case "NoServiceEnabled":
                    ipdAdd.Visibility = Visibility.Visible;
                    ipdEdC.Visibility = Visibility.Visible;
                    ipdEnC.Visibility = Visibility.Collapsed;
                    ipdPPs.Visibility = Visibility.Collapsed;
                    ipdSRP.Visibility = Visibility.Collapsed;
                    ipdAC.Visibility = Visibility.Collapsed;
                    ipdSTP.Visibility = Visibility.Collapsed;
                    ipdGOP.Visibility = Visibility.Collapsed;
                    ipdPS.Visibility = Visibility.Collapsed;
                    ipdSw.Visibility = Visibility.Collapsed;
                    ipdSc.Visibility = Visibility.Collapsed;
                    break;

                default:
                    ipdAdd.Visibility = Visibility.Visible;
                    ipdEdC.Visibility = Visibility.Visible;
                    ipdEnC.Visibility = Visibility.Collapsed;
                    ipdPPs.Visibility = Visibility.Collapsed;
                    ipdSRP.Visibility = Visibility.Collapsed;
                    ipdAC.Visibility = Visibility.Collapsed;
                    ipdSTP.Visibility = Visibility.Collapsed;
                    ipdGOP.Visibility = Visibility.Collapsed;
                    ipdPS.Visibility = Visibility.Collapsed;
                    ipdSw.Visibility = Visibility.Collapsed;
                    ipdSc.Visibility = Visibility.Collapsed;
                    break;

            }
        }



        /// <summary>
        /// Applies button states, labels and icons for this form, then hands the same string to the
        /// base class, which may act on further names.
        /// </summary>
        public override void UpdateData(String propertyStr)
        {

            ButtonData apap = AutoApplyPayment as ButtonData;
            ButtonData dc = DiscountsCredits as ButtonData;
            ButtonData enPay = EnablePayment as ButtonData;
            ButtonData autho = ProcessPayReceipt as ButtonData;
            String[] resultValuePair;
            Int16 resultValue = 0;
            foreach (String resultValuePairStr in propertyStr.Split(this.Delimiter))
            {
                resultValuePair = resultValuePairStr.Split(this.EqualTo);

                if ((!resultValuePairStr.Equals("")) && (resultValuePair.Length == 2))
                {
                    // Each value is read as a flag, 0 meaning off and any other number on; a
                    // non-numeric value throws and stops processing of the remaining pairs and of
                    // the base update.
                    resultValue = Int16.Parse(resultValuePair[1]);
                    switch (resultValuePair[0])
                    {
                        case "AppPayAutoAppPayButtonState":
                            if (!(resultValue == 0))
                            {
                                apap.IsEnabled = true;
                            }
                            else
                            {
                                apap.IsEnabled = false;
                            }
                            break;

                        case "AppPayDisCreditButtonState":
                            if (!(resultValue == 0))
                            {
                                dc.IsEnabled = true;
                            }
                            else
                            {
                                dc.IsEnabled = false;
                            }
                            break;

                        // Value 1 shows the Auto Apply label and icon, 0 swaps both to Unapply, so
                        // the button toggles its meaning with the form's state.
                        case "AutoAppPaymentButtonText":
                            if (!(resultValue == 0))
                            {
                                apap.Label = StringResources.LabelAutoApplyPaymentButton;
                                apap.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_autoapplypmnt_20.ico", UriKind.Relative);
                            }
                            else
                            {
                                apap.Label = StringResources.LabelUnApplyPaymentButton;
                                apap.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_autounapplypmnt_20.ico", UriKind.Relative);
                            }
                            break;

                        case "ShowPrintCrMemo":
                            MenuItemData pcb = PrnCrMemo as MenuItemData;
                            bool showItem = !(resultValue == 0);
                            // The null check is on the property, which calls c again; pcb itself
                            // is a cast and would be null if the control is not a MenuItemData.
                            if(PrnCrMemo != null)
                            {
                                if (showItem)
                                {
                                    pcb.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    pcb.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;
                        case "ShowEnableDisablePayment":
                            bool pdayEnAbtn = !(resultValue == 0);
                            if (EnablePayment != null)
                            
                            {
                                if (pdayEnAbtn)
                                {
                                    enPay.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    enPay.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;
                        // Non-zero offers Enable Payment, zero offers Disable Payment; label,
                        // tooltip title, tooltip text and icon are always switched together.
                        case "SetTextDisablePayment":
                            bool enresult = !(resultValue == 0);
                            if (EnablePayment != null)
                            {
                                if (enresult)
                                {
                                    enPay.Label = StringResources.LabelEnablePaymentButton;
                                    enPay.ToolTipDescription = StringResources.ToolTipEnablePaymentdesc;
                                    enPay.ToolTipTitle = StringResources.LabelEnablePaymentButton;
                                    enPay.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_EnablePayment_20.ico", UriKind.Relative);
                                }
                                else
                                {
                                    enPay.Label = StringResources.LabelDisablePaymentButton;
                                    enPay.ToolTipDescription = StringResources.ToolTipDisablePaymentdesc;
                                    enPay.ToolTipTitle = StringResources.LabelDisablePaymentButton;
                                    enPay.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_DisablePayment_20.ico", UriKind.Relative);
                                }
                            }
                            break;
                        // Non-zero turns the button into Authorization Receipt, zero restores
                        // Process Payment Receipt with its own icon.
                        case "ShowAuthorizationReceipt":
                            bool pdayResult = !(resultValue == 0);
                            if (ProcessPayReceipt != null)
                            {
                                if (pdayResult)
                                {
                                    autho.Label = StringResources.LabelAuthorizationReceiptButton;
                                    autho.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_AuthorizeReceipt_20.ico", UriKind.Relative);
                                }
                                else
                                {
                                    autho.Label = StringResources.LabelProcessPayReceiptButton;
                                    autho.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative);
                                }
                            }
                            break;
                    }
                }
            }
            // Runs after this form's names so the base update is applied last.
            base.UpdateData(propertyStr);
        }

        /// <summary>
        /// Simple Start hides discounts, the IPD spot, auto apply, print and credit card setup
        /// before the base class applies its own hiding.
        /// </summary>
        public override void UpdateSimpleStartPref()
        {
            ButtonData dc = DiscountsCredits as ButtonData;
            ButtonData ipd = IPDSpotRP as ButtonData;
            ButtonData apap = AutoApplyPayment as ButtonData;
            MenuItemData prt = Print as MenuItemData;
            ButtonData irt = AddCreditCardProcessing as ButtonData;
            if (dc != null) dc.Visibility = Visibility.Collapsed;
            if (ipd != null) ipd.Visibility = Visibility.Collapsed;
            if (apap != null) apap.Visibility = Visibility.Collapsed;
            if (prt != null) prt.Visibility = Visibility.Collapsed;
            if (irt != null) irt.Visibility = Visibility.Collapsed;
           
            base.UpdateSimpleStartPref();
        }
        /// <summary>
        /// Only "simplestart" is acted on, and only when non-zero; a zero never restores the hidden
        /// buttons.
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
