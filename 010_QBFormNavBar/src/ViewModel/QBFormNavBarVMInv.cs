/*
 * Extends the shared ribbon view model for the invoice form. It keeps its own reference to the
 * ribbon control for key lookups and creates the forms proxy that supplies a value for the online
 * payment commands. UpdateData walks a semicolon-separated list of key=value pairs, maps each key
 * to one control property (checked, enabled, visible, label, icon or command string), and then
 * passes the whole string to the base class. UpdatePreference handles simple-start and two
 * visibility preferences without calling the base. In both methods zero means false and any other
 * Int16 means true, and pairs apply in order.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using QBFormNavBar.Model;
using QBFormNavBar.ViewModel;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMInv: QBFormNavBarVMBase
    {
        /// <summary>
        /// Set to the same control that is passed to the base constructor; every property of this
        /// class looks up its control data through it.
        /// </summary>
        protected BaseRibbonControl ribbonCtrl;

        public QBFormNavBarVMInv(BaseRibbonControl val) : base(val)
        {
            ribbonCtrl = val;
            // The proxy must exist before UpdateData handles a ShowOrHidePaafLinks pair, which
            // calls it for the query value appended to the link commands.
            _proxyToQBFormOnRibbonExCol = new Wpf2QBForms();
        }

        public Wpf2QBForms ProxyToQBFormOnRibbonExCol
        {
            get { return _proxyToQBFormOnRibbonExCol; }
        }

        /// <summary>
        /// Every read repeats the lookup by key, so callers get the object registered for that key
        /// at that moment.
        /// </summary>
        public ControlData RecvPayments
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyRecvPaymentsButton);
            }
        }
        public ControlData AddTimeCost
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyAddTimeCostButton);
            }
        }
        public ControlData ApplyCredits
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyApplyCreditsButton);
            }
        }
        public ControlData BatchInvoice
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyBatchInvoiceButton);
            }
        }
        public ControlData DoCreditMemo
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyDoCreditMemoButton);
            }
        }
        public ControlData MailInvoice
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyMailInvoiceButton);
            }
        }
        public ControlData SendLetter
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeySendLetterButton);
            }
        }
        public ControlData CustomizeLetter
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyCustomizeLetterButton);
            }
        }
        public ControlData FinanceCharge
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyFinanceChargeButton);
            }
        }
        public ControlData ProgressButton
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyProgressButton);
            }
        }
        public ControlData OnlinePayment
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyOnlinePaymentButton);
            }
        }
        public ControlData AboutOnlinePayment
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyAboutOnlinePaymentButton);
            }
        }
        public ControlData OnlinePaymentSettings
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyOnlinePaymentSettingsButton);
            }
        }
        /// <summary>
        /// Returned as plain ControlData; the update methods treat it as a CheckBoxData, whose
        /// IsChecked follows tobeMailed and whose visibility follows QBMailService.
        /// </summary>
        public ControlData MailLater
        {
            get
            {
                return ribbonCtrl.getControlDataObj(StringResources.KeyMailLaterChkBox);
            }
        }
    



        public override void UpdateData(String propertyStr)
        {
            String[] arrNameVal = propertyStr.Split(';');
            String[] arrKeyValue;
            bool m_CheckBoxVisible = false;
            // Both checkboxes are looked up once before the loop and reused, so "email" and
            // "tobeEmailed" act on the same EmailLater object: "email=1;tobeEmailed=0" leaves it
            // checked but disabled.
            CheckBoxData mailLaterChkBox = MailLater as CheckBoxData;
            CheckBoxData EmailLaterChkBox = EmailLater as CheckBoxData;
            

            foreach (String strKeyValue in arrNameVal)
            {
                arrKeyValue = strKeyValue.Split('=');
                if (strKeyValue.Length != 0 && arrKeyValue.Length == 2)
                {
                    // Example: "-2" is true and "0" is false, while "abc" or "70000" make Parse
                    // throw, which stops the loop before the base call.
                    m_CheckBoxVisible = (Int16.Parse(arrKeyValue[1]) == 0) ? false : true;
                    switch (arrKeyValue[0])
                    {
                        case "email":
                            // A continue here skips only the rest of this pair; the loop goes on
                            // to the next pair.
                            if (EmailLaterChkBox == null) continue;
                            EmailLaterChkBox.IsChecked = m_CheckBoxVisible;
                            break;

                        case "print":
                            CheckBoxData PrintLaterChkBox = PrintLater as CheckBoxData;
                            if (PrintLaterChkBox == null) continue;

                            PrintLaterChkBox.IsChecked = m_CheckBoxVisible;
                            break;
                        case "pending":
                            ButtonData MarkAsBtnData = MarkAs as ButtonData;
                            if (MarkAsBtnData == null) continue;

                            // Only the label changes here; the tooltip is left as it was.
                            if (m_CheckBoxVisible)
                                MarkAsBtnData.Label = StringResources.LabelMarkAsFinalButton;
                            else
                                MarkAsBtnData.Label = StringResources.LabelMarkAsPendingButton;

                            break;
                        case "applyCredits":
                            ButtonData ApplyCreditsBtnData = ApplyCredits as ButtonData;
                            if (ApplyCreditsBtnData == null) continue;

                            // This enables or disables the button rather than hiding it, so the
                            // button stays on the ribbon when the flag is zero.
                            ApplyCreditsBtnData.IsEnabled = m_CheckBoxVisible;
                            break;
                        case "Progressinvoice":
                            ButtonData ProgressBtnData = ProgressButton as ButtonData;
                            if (ProgressBtnData == null) continue;

                            if (m_CheckBoxVisible)
                                ProgressBtnData.Visibility = System.Windows.Visibility.Visible;
                            else
                                ProgressBtnData.Visibility = System.Windows.Visibility.Collapsed;

                            break;
                        // applyOnline and showOnlinePay both target the OnlinePayment item: the
                        // first swaps only its icon between the on and off images, and the second
                        // changes only its visibility.
                        case "applyOnline":
                            MenuItemData OnlinePaymentMnuData = OnlinePayment as MenuItemData;
                            if (OnlinePaymentMnuData == null) continue;
                            if (m_CheckBoxVisible)
                                OnlinePaymentMnuData.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_IPN_ON.ico", UriKind.Relative);
                            else
                                OnlinePaymentMnuData.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_IPN_OFF.ico", UriKind.Relative);

                            break;
                        case "showOnlinePay":
                            OnlinePaymentMnuData = OnlinePayment as MenuItemData;
                            if (OnlinePaymentMnuData == null) continue;
                            if (m_CheckBoxVisible)
                                OnlinePaymentMnuData.Visibility = System.Windows.Visibility.Visible;
                            else
                                OnlinePaymentMnuData.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case "ShowOrHidePaafLinks":
                            OnlinePaymentMnuData = OnlinePayment as MenuItemData;
                            MenuItemData AboutOnlinePayMnuData = AboutOnlinePayment as MenuItemData;

                            // Built for every ShowOrHidePaafLinks pair whatever the flag, though
                            // only the zero-flag commands below use it.
                            String useronlineaffiliateparam = "?u=" + _proxyToQBFormOnRibbonExCol.GetIPNEmail();

                            // The two menu items are updated independently: a missing
                            // OnlinePayment item is skipped quietly, while a missing About item
                            // ends this pair through continue after OnlinePayment has already
                            // changed.
                            if (OnlinePaymentMnuData != null)
                            {
                                // Nonzero selects a fixed command with no query value; zero
                                // selects the other command with the ?u= parameter appended.
                                if (m_CheckBoxVisible)
                                    OnlinePaymentMnuData.CmdValue = "qbw:browser?HideURL=yes&url=http://payment-portal.example/ipd/?p_prioritycode=PAAFIPNribbonicon";
                                else
                                    OnlinePaymentMnuData.CmdValue = "qbw:browser?HideURL=yes&url=https://ipn.payments.example/svc/affiliate/OnlinePayButton_2013" + useronlineaffiliateparam;
                            }

                            if (AboutOnlinePayMnuData == null) continue;
                            if (m_CheckBoxVisible)
                                AboutOnlinePayMnuData.CmdValue = "qbw:browser?HideURL=yes&url=http://payment-portal.example/ipd/?p_prioritycode=PAAFIPNaboutonlineinvpmts";
                            else
                                AboutOnlinePayMnuData.CmdValue = "qbw:browser?HideURL=yes&url=https://ipn.payments.example/svc/affiliate/SplitMenu_2013" + useronlineaffiliateparam;

                            break;
                        case "tobeEmailed":
                            if (EmailLaterChkBox == null) continue;
                            EmailLaterChkBox.IsEnabled = m_CheckBoxVisible;
                            break;
                        case "tobeMailed":
                            // Only the checked state is set here; whether the checkbox is shown is
                            // controlled by the QBMailService preference.
                            if (mailLaterChkBox != null)
                                mailLaterChkBox.IsChecked = m_CheckBoxVisible;
                            break;
                        default:
                            break;
                    }
                }
            }

            base.UpdateData(propertyStr);
        }

        /// <summary>
        /// Collapses the three buttons first and runs the base layout last, so anything the base
        /// sets on these same buttons takes effect over this.
        /// </summary>
        public override void UpdateSimpleStartPref()
        {
            var createcm = DoCreditMemo as ButtonData;
            var batchinv = BatchInvoice as ButtonData;
            var timecost = AddTimeCost as ButtonData;

            if (createcm != null)
                createcm.Visibility = Visibility.Collapsed;
            if (batchinv != null)
                batchinv.Visibility = Visibility.Collapsed;
            if (timecost != null)
                timecost.Visibility = Visibility.Collapsed;
            
            base.UpdateSimpleStartPref();                       
        }

        /// <summary>
        /// Does not forward the string to the base class. Order matters:
        /// "simplestart=1;BatchInvoice=1" leaves the batch-invoice button visible, while
        /// "BatchInvoice=1;simplestart=1" leaves it collapsed.
        /// </summary>
        public override void UpdatePreference(String propertyStr)
        {
            String[] arrNameVal = propertyStr.Split(';');
            String[] arrKeyValue;
            bool m_CheckBoxVisible = false;
            
            foreach (String strKeyValue in arrNameVal)
            {
                arrKeyValue = strKeyValue.Split('=');
                if (strKeyValue.Length != 0 && arrKeyValue.Length == 2)
                {
                    m_CheckBoxVisible = (Int16.Parse(arrKeyValue[1]) == 0) ? false : true;
                    switch (arrKeyValue[0])
                    {
                        case "simplestart":
                            // A zero flag does nothing, so an earlier simple-start layout is not
                            // reversed.
                            if (m_CheckBoxVisible)
                                UpdateSimpleStartPref();
                            break;

                        case "BatchInvoice":
                            var batchinv = BatchInvoice as ButtonData;
                            if (m_CheckBoxVisible)
                                batchinv.Visibility = Visibility.Visible;
                            else
                                batchinv.Visibility = Visibility.Collapsed;
                            break;

                        case "QBMailService":
                            var MailChkBox = MailLater as CheckBoxData;
                            // This sets MailLater's visibility, not its checked state, which
                            // UpdateData sets from tobeMailed.
                            if (m_CheckBoxVisible)
                                MailChkBox.Visibility = Visibility.Visible;
                            else
                                MailChkBox.Visibility = Visibility.Collapsed;
                            break;
                    }
                }
            }
        }
    }
}
