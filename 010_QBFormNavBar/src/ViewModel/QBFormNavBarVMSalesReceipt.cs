/*
 * Extends QBFormNavBarVMBase for the sales receipt form and adds lookups for a time-and-cost
 * button and the IPDSpotSR button. All update methods read semicolon-separated key=value strings.
 * UpdateIPDBasedOnServices joins the key names into one category string and uses a switch to set
 * the visibility of eleven payment-related buttons. A follow-up step then adjusts two of those
 * categories. UpdateData sets the email and print checkboxes and the mark-as label before
 * delegating to the base class. UpdatePreference can call UpdateSimpleStartPref, which collapses
 * three buttons and then runs the base version.
 */
using QBFormNavBar.Model;
using QBFormNavBar.Properties;
using System;
using System.Windows;

namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// Universal Ribbon to communicate with QB for each menu
    /// </summary>
    public class QBFormNavBarVMSalesReceipt : QBFormNavBarVMBase
    {
        public QBFormNavBarVMSalesReceipt(BaseRibbonControl val)
            : base(val)
        { }

        /// <summary>
        /// Looked up by resource key on each get; UpdateSimpleStartPref reads it as a button in
        /// order to collapse it.
        /// </summary>
        public ControlData Addtimecost
        {
            get { return this.c.getControlDataObj(StringResources.KeyAddtimecost); }
        }

        //SpotSearch request button
        public ControlData IPDSpotSR
        {
            get { return this.c.getControlDataObj(StringResources.KeyIPDSpotSR); }
        }

        /// <summary>
        /// Every one of these eleven casts must succeed, because the switch sets properties on all
        /// of them without null checks; a control that is not ButtonData causes a
        /// NullReferenceException.
        /// </summary>
        public override void UpdateIPDBasedOnServices(string propertyStr)
        {
            ButtonData scanChecksCtrl = this.ScanChecks as ButtonData;
            ButtonData swipeCtrl = this.Swipe as ButtonData;
            ButtonData AddCreditCardProcessingCtrl = this.AddCreditCardProcessing as ButtonData;
            ButtonData AddEcheckProcessingCtrl = this.AddEcheckProcessing as ButtonData;
            ButtonData AddCheckScanningCtrl = this.AddCheckScanning as ButtonData;
            ButtonData EditPayPrefCtrl = this.EditPayPref as ButtonData;
            ButtonData SetupRecPaymentsCtrl = this.SetupRecPayments as ButtonData;
            ButtonData AuthorizeCaptureCtrl = this.AuthorizeCapture as ButtonData;
            ButtonData SearchTransCtrl = this.SearchTrans as ButtonData;
            ButtonData GetOnlinePaymentsCtrl = this.GetOnlinePayments as ButtonData;
            ButtonData PaySnapshotCtrl = this.PaySnapshot as ButtonData;

            string[] keys = propertyStr.Split(';');
            string[] keyvalues;
            string CategoryStr = "";
            // Only the key names build the category, joined in the order they arrive, but each
            // value must still parse as a short or the method throws before any control changes.
            // "MASEnabled=1;ScanChecksEnabled=0" gives "MASEnabledScanChecksEnabled", the first
            // case group, while the same pairs in reverse order give
            // "ScanChecksEnabledMASEnabled", which falls to default.
            foreach (string s in keys)
            {
                keyvalues = s.Split('=');
                if (s.Length == 0 || keyvalues.Length != 2)
                {
                    continue;
                }
                short value = short.Parse(keyvalues[1]);
                CategoryStr += keyvalues[0];
            }
            // An empty category, which results when no piece is a valid pair, lands in default
            // along with any combination not listed.
            switch (CategoryStr)
            {
                // These five categories hide the three add-service buttons and show the other
                // eight. They are the only cases that set command values, for search transactions
                // and payment preferences.
                case "BoardedPaafUser":
                case "ActivatedPaafUser":
                case "CompletePaafUser":
                case "AllEnabled":
                case "MASEnabledScanChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Visible;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Visible;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    swipeCtrl.Visibility = Visibility.Visible;
                    scanChecksCtrl.Visibility = Visibility.Visible;
                    SearchTransCtrl.CmdValue = Wpf2QBForms.GetIPDSearchTransURL();
                    EditPayPrefCtrl.CmdValue = "qbw:preferences?tab=payments";
                    break;

                // Differs from the group above only in showing the e-check add button and hiding
                // scan checks; command values keep whatever an earlier call set.
                case "MASEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Visible;
                    AddCheckScanningCtrl.Visibility = Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Visible;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Visible;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    swipeCtrl.Visibility = Visibility.Visible;
                    scanChecksCtrl.Visibility = Visibility.Collapsed;
                    break;

                // Shows the credit card and check-scanning add buttons and hides recurring
                // payments, authorize/capture, swipe and scan checks; edit preferences, search,
                // online payments and snapshot stay visible.
                case "EnterChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Visible;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = Visibility.Visible;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Collapsed;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    swipeCtrl.Visibility = Visibility.Collapsed;
                    scanChecksCtrl.Visibility = Visibility.Collapsed;
                    break;

                // Differs from EnterChecksEnabled only in hiding the check-scanning add button and
                // showing scan checks.
                case "ScanChecksEnabled":
                case "ScanChecksEnabledEnterChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Visible;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Collapsed;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    swipeCtrl.Visibility = Visibility.Collapsed;
                    scanChecksCtrl.Visibility = Visibility.Visible;
                    break;

                // Differs from the first case group only in showing the check-scanning add button
                // and hiding scan checks.
                case "MASEnabledEnterChecksEnabled":
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Collapsed;
                    AddCheckScanningCtrl.Visibility = Visibility.Visible;
                    EditPayPrefCtrl.Visibility = Visibility.Visible;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Visible;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Visible;
                    SearchTransCtrl.Visibility = Visibility.Visible;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Visible;
                    PaySnapshotCtrl.Visibility = Visibility.Visible;
                    swipeCtrl.Visibility = Visibility.Visible;
                    scanChecksCtrl.Visibility = Visibility.Collapsed;
                    break;

                // Shows only the credit card and e-check add buttons and collapses the other nine.
                case "NoServiceEnabled":
                default:
                    AddCreditCardProcessingCtrl.Visibility = Visibility.Visible;
                    AddEcheckProcessingCtrl.Visibility = Visibility.Visible;
                    AddCheckScanningCtrl.Visibility = Visibility.Collapsed;
                    EditPayPrefCtrl.Visibility = Visibility.Collapsed;
                    SetupRecPaymentsCtrl.Visibility = Visibility.Collapsed;
                    AuthorizeCaptureCtrl.Visibility = Visibility.Collapsed;
                    SearchTransCtrl.Visibility = Visibility.Collapsed;
                    GetOnlinePaymentsCtrl.Visibility = Visibility.Collapsed;
                    PaySnapshotCtrl.Visibility = Visibility.Collapsed;
                    swipeCtrl.Visibility = Visibility.Collapsed;
                    scanChecksCtrl.Visibility = Visibility.Collapsed;
                    break;
            }

            // Must run after the switch, which made online payments visible for these two
            // categories. Both hide it again, and BoardedPaafUser also replaces the search and
            // preferences commands that the switch just set.
            if (CategoryStr == "BoardedPaafUser" || CategoryStr == "ActivatedPaafUser")
            {
                GetOnlinePaymentsCtrl.Visibility = Visibility.Collapsed;
                if (CategoryStr == "BoardedPaafUser")
                {
                    SearchTransCtrl.CmdValue = "qbw:qbpaaf_not_enabled";
                    EditPayPrefCtrl.CmdValue = "qbw:qbpaaf_not_enabled";
                }
            }
        }

        /// <summary>
        /// Pairs are applied in order, so a repeated key ends with its last value; unlisted keys
        /// are ignored and the full string then goes to the base class.
        /// </summary>
        public override void UpdateData(string propertyStr)
        {
            string[] keys = propertyStr.Split(';');
            string[] keyvalues;
            bool value = false;
            // Cast once because two keys use it: email sets whether the box is checked and
            // tobeEmailed whether it is enabled.
            CheckBoxData emailLaterCheckBox = this.EmailLater as CheckBoxData;
            foreach (string s in keys)
            {
                keyvalues = s.Split('=');
                if (s.Length == 0 || keyvalues.Length != 2)
                {
                    continue;
                }
                // Any nonzero number is true; text that does not parse as a short throws and stops
                // the loop before the base call.
                value = (short.Parse(keyvalues[1]) == 0 ? false : true);
                switch (keyvalues[0])
                {
                    case "email":
                        if (emailLaterCheckBox != null)
                        {
                            emailLaterCheckBox.IsChecked = value;
                        }
                        break;
                    case "print":
                        CheckBoxData printLaterCheckBox = this.PrintLater as CheckBoxData;
                        if (printLaterCheckBox != null)
                        {
                            printLaterCheckBox.IsChecked = value;
                        }
                        break;
                    case "pending":
                        ButtonData markAsButton = this.MarkAs as ButtonData;
                        if (markAsButton != null)
                        {
                            // A pending receipt gets the final label, and a non-pending one gets
                            // the pending label.
                            if (value)
                            {
                                markAsButton.Label = StringResources.LabelMarkAsFinalButton;
                            }
                            else
                            {
                                markAsButton.Label = StringResources.LabelMarkAsPendingButton;
                            }
                        }
                        break;
                    //We are enabling/disabling the "Email" check box based on tobeEmailed status.
                    case "tobeEmailed":
                        if (emailLaterCheckBox != null)
                        {
                            emailLaterCheckBox.IsEnabled = value;
                        }
                        break;
                    default:
                        break;
                }
            }
            base.UpdateData(propertyStr);
        }

        #region SimpleStart

        /// <summary>
        /// Each button is hidden only if its lookup yields a ButtonData; the base version runs
        /// afterward.
        /// </summary>
        public override void UpdateSimpleStartPref()
        {
            ButtonData IPDSpotSRBtnCtrl = this.IPDSpotSR as ButtonData;
            ButtonData IPDChargeTimeCostBtnCtrl = this.Addtimecost as ButtonData;
            ButtonData IPDChecksMASBtnCtrl = this.IPDChecksMAS as ButtonData;

             if (IPDSpotSRBtnCtrl != null)
                 IPDSpotSRBtnCtrl.Visibility = Visibility.Collapsed;
             if (IPDChargeTimeCostBtnCtrl != null)
                 IPDChargeTimeCostBtnCtrl.Visibility = Visibility.Collapsed;
             if (IPDChecksMASBtnCtrl != null)
                 IPDChecksMASBtnCtrl.Visibility = Visibility.Collapsed;

            base.UpdateSimpleStartPref();
        }

        #endregion

        /// <summary>
        /// Only a nonzero simplestart runs the simple start layout; zero does nothing, so the
        /// collapsed buttons are not shown again here. The base UpdatePreference is not called.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            string[] keys = propertyStr.Split(';');
            string[] keyvalues;
            bool value = false;

            foreach (string s in keys)
            {
                keyvalues = s.Split('=');
                if (s.Length == 0 || keyvalues.Length != 2)
                {
                    continue;
                }
                value = (short.Parse(keyvalues[1]) == 0 ? false : true);
                string keystr = keyvalues[0];
                switch (keystr)
                {
                    case "simplestart":
                        if (value)
                        {
                            UpdateSimpleStartPref();
                        }
                        break;

                    default:
                        break;
                }
            }
        }
    }
}
