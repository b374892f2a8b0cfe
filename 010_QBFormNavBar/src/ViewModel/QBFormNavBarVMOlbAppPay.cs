/*
 * Ribbon view model for applying payments. Its properties look up named ControlData entries by
 * StringResources key through getControlDataObj on c, and each property read calls
 * getControlDataObj again. UpdateData takes a string of name=value pairs separated by semicolons
 * and turns each value into a flag. It updates the enabled state, labels, icons and visibility of
 * the matching buttons, then passes the whole string to base.UpdateData. ShowPrintCrMemoMenuItem
 * instead sets the print credit memo item from FormsFeaturesBridge.
 */
namespace QBFormNavBar.ViewModel
{
    using System;
    using QBFormNavBar.Model;
    using QBFormNavBar.Properties;
    using System.Windows.Controls;
    using System.Windows;

    /// <summary>
    /// Defines the <see cref="QBFormNavBarVMOlbAppPay" />.
    /// </summary>
    public class QBFormNavBarVMOlbAppPay : QBFormNavBarVMBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QBFormNavBarVMOlbAppPay"/>
        /// class.
        /// </summary>
        /// <param name="val">The <see cref="BaseRibbonControl"/>.</param>
        public QBFormNavBarVMOlbAppPay(BaseRibbonControl val)
            : base(val)
        {
        }

        /// <summary>
        /// Gets the Find Customer/CreditMemo/Invoice Button.
        /// </summary>
        public ControlData FindCustOrInv
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyFindCustOrInvButton);
            }
        }

        /// <summary>
        /// Gets the Auto Apply Payment Button.
        /// </summary>
        public ControlData AutoApplyPayment
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyAutoApplyPaymentButton);
            }
        }

        /// <summary>
        /// Gets the Discounts and Credits Button.
        /// </summary>
        public ControlData DiscountsCredits
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyDiscountsCreditsButton);
            }
        }

        /// <summary>
        /// Gets the print credit memo entry; ShowPrintCrMemoMenuItem and the ShowPrintCrMemo name
        /// both treat it as a MenuItemData.
        /// </summary>
        public ControlData PrnCrMemo
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyPrintCreditMemo);
            }
        }

        /// <summary>
        /// Gets the Show Transaction History Button.
        /// </summary>
        public ControlData TxnHisOlbAppPay
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyTxnHistoryOlbAppPayMenuItem);
            }
        }

        /// <summary>
        /// Gets the Show Received Online Payment Button.
        /// </summary>
        public ControlData OnlinePayOlbAppPay
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyOnlinePayReceiptOlbAppPayMenuItem);
            }
        }

        /// <summary>
        /// Gets the enable payment entry; UpdateData treats it as a ButtonData and changes both its
        /// visibility and its label, tooltip and icon.
        /// </summary>
        public ControlData EnablePayment
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyEnablePaymentButton);
            }
        }

        /// <summary>
        /// Shows the print credit memo item when GetPrintCreditMemoStatus returns true and
        /// collapses it otherwise, taking the status from FormsFeaturesBridge rather than from a
        /// parsed string.
        /// </summary>
        public void ShowPrintCrMemoMenuItem()
        {
            var menuItem = PrnCrMemo as MenuItemData;
            bool isPrintCreditMemoEnabled = FormsFeaturesBridge.GetPrintCreditMemoStatus();
            if (isPrintCreditMemoEnabled)
            {
                menuItem.Visibility = Visibility.Visible;
            }
            else
            {
                menuItem.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The UpdateData.
        /// </summary>
        /// <param name="propertyStr">The propertyStr<see cref="string"/>.</param>
        public override void UpdateData(string propertyStr)
        {
            // The four casts run once before parsing, so every pair in the string acts on the same
            // objects.
            ButtonData autoApplyPayment = AutoApplyPayment as ButtonData;
            ButtonData discountsAndCredits = DiscountsCredits as ButtonData;
            ButtonData enablePayment = EnablePayment as ButtonData;
            ButtonData processPayReceipt = ProcessPayReceipt as ButtonData;

            // Example: "AppPayAutoAppPayButtonState=1;AutoAppPaymentButtonText=0;" splits into
            // three segments. The empty last one is skipped, the first enables the auto apply
            // button, and the second gives it the unapply label and icon.
            string[] statesArr = propertyStr.Split(';');
            short state = 0;
            foreach (string allStates in statesArr)
            {
                string[] value = allStates.Split('=');
                // Segments that are empty or do not split into exactly one name and one value,
                // such as "a=1=2" or "flag", are skipped silently.
                if (allStates.Length == 0 || value.Length != 2)
                {
                    continue;
                }

                // short.Parse throws FormatException for a non-numeric value and OverflowException
                // outside -32768 to 32767. Each case below treats any nonzero value as true. Pairs
                // are applied in order, so a later pair for the same name overrides an earlier
                // one.
                state = short.Parse(value[1]);

                switch (value[0])
                {
                    case "AppPayAutoAppPayButtonState":
                        bool infoAppPayAutoAppPayButtonState = state == 0 ? false : true;
                        if (infoAppPayAutoAppPayButtonState)
                        {
                            autoApplyPayment.IsEnabled = true;
                        }
                        else
                        {
                            autoApplyPayment.IsEnabled = false;
                        }

                        break;

                    case "AppPayDisCreditButtonState":
                        bool infoAppPayDisCreditButtonState = state == 0 ? false : true;
                        if (infoAppPayDisCreditButtonState)
                        {
                            discountsAndCredits.IsEnabled = true;
                        }
                        else
                        {
                            discountsAndCredits.IsEnabled = false;
                        }

                        break;

                    // Nonzero puts the apply label and icon on the auto apply button, and zero the
                    // unapply label and icon; the button's enabled state is set by
                    // AppPayAutoAppPayButtonState instead.
                    case "AutoAppPaymentButtonText":
                        bool infoAutoAppPaymentButtonState = state == 0 ? false : true;
                        if (infoAutoAppPaymentButtonState)
                        {
                            autoApplyPayment.Label = StringResources.LabelAutoApplyPaymentButton;
                            // Pack URIs that point at icons compiled into the QBFormNavBar
                            // assembly.
                            autoApplyPayment.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_autoapplypmnt_20.ico", UriKind.Relative);
                        }
                        else
                        {
                            autoApplyPayment.Label = StringResources.LabelUnApplyPaymentButton;
                            autoApplyPayment.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_autounapplypmnt_20.ico", UriKind.Relative);
                        }

                        break;

                    case "ShowPrintCrMemo":
                        var printCrMemoMenuItem = PrnCrMemo as MenuItemData;
                        bool showPrintCrMemoMenu = state == 0 ? false : true;
                        if (PrnCrMemo != null)
                        {
                            if (!showPrintCrMemoMenu)
                            {
                                printCrMemoMenuItem.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                printCrMemoMenuItem.Visibility = Visibility.Visible;
                            }
                        }

                        break;

                    case "ShowEnableDisablePayment":
                        bool showEnableDisablePayment = state == 0 ? false : true;
                        if (EnablePayment != null)
                        {
                            if (!showEnableDisablePayment)
                            {
                                enablePayment.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                enablePayment.Visibility = Visibility.Visible;
                            }
                         }

                        break;

                     // Nonzero gives the button the enable text, tooltip and icon, and zero the
                     // disable ones. The visibility of the same button is set separately by
                     // ShowEnableDisablePayment.
                     case "SetTextDisablePayment":
                        bool setTextDisablePayment = state == 0 ? false : true;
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

                      // Zero puts the process payment receipt label and icon on ProcessPayReceipt,
                      // and nonzero the authorization receipt label and icon.
                      case "ShowAuthorizationReceipt":
                        bool showAuthorizationReceipt = state == 0 ? false : true;
                        if (ProcessPayReceipt != null)
                        {
                            if (!showAuthorizationReceipt)
                            {
                                processPayReceipt.Label = StringResources.LabelProcessPayReceiptButton;
                                processPayReceipt.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative);
                            }
                            else
                            {
                                processPayReceipt.Label = StringResources.LabelAuthorizationReceiptButton;
                                processPayReceipt.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_AuthorizeReceipt_20.ico", UriKind.Relative);
                            }
                        }

                        break;

                    default:
                        break;
                }
            }

            // The base class receives the full string, including pairs already handled here, after
            // these updates are applied.
            base.UpdateData(propertyStr);
        }
    }
}
