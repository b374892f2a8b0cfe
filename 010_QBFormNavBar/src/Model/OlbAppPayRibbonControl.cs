/*
 * Builds the ribbon data for the online-banking payment form. Its constructor adds
 * payment-specific descriptors to the shared _dataCollection after the base constructor has run.
 * Three of them are TxnBtn buttons whose CmdValue is their own key. Some entries start disabled or
 * collapsed, so their initial state differs from the other controls. Every entry is routed through
 * ProxyToQBForms.
 */
namespace QBFormNavBar.Model
{
    using QBFormNavBar.Properties;
    using System;
    using System.Windows;

    internal class OlbAppPayRibbonControl : BaseRibbonControl
    {
        public OlbAppPayRibbonControl(CommonControls val) : base(val)
        {
            // A TxnBtn entry reuses its StringResources key as CmdValue, so the same string both
            // identifies the entry and names the action.
            _dataCollection[StringResources.KeyFindCustOrInvButton] = new ButtonData
            {
                Label = StringResources.LabelFindCustOrInvButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_lookupcustinvoice_20.ico", UriKind.Relative),
                Type = ControlType.TxnBtn,
                CmdValue = StringResources.KeyFindCustOrInvButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelFindCustOrInvButton,
                ToolTipDescription = StringResources.FindCustOrInvTooltip,
            };

            // Created with IsEnabled false. This button and the discounts-and-credits button start
            // disabled until something else turns them on.
            _dataCollection[StringResources.KeyAutoApplyPaymentButton] = new ButtonData
            {
                Label = StringResources.LabelAutoApplyPaymentButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_autoapplypmnt_20.ico", UriKind.Relative),
                IsEnabled = false,
                Type = ControlType.TxnBtn,
                CmdValue = StringResources.KeyAutoApplyPaymentButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAutoApplyPaymentButton,
                ToolTipDescription = StringResources.AutoapplypaymentTooltip,
            };

            _dataCollection[StringResources.KeyDiscountsCreditsButton] = new ButtonData
            {
                Label = StringResources.LabelDiscountsCreditsButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_discountscredits_20.ico", UriKind.Relative),
                IsEnabled = false,
                Type = ControlType.TxnBtn,
                CmdValue = StringResources.KeyDiscountsCreditsButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelDiscountsCreditsButton,
                ToolTipDescription = StringResources.AppliesDiscountCreditTooltip,

            };

            // Starts with Visibility.Collapsed, so in WPF the menu item is hidden and takes no
            // layout space until its visibility changes.
            _dataCollection[StringResources.KeyPrintCreditMemo] = new MenuItemData
            {
                Header = StringResources.LabelPrintCreditMemo,
                Type = ControlType.QBCmd,
                Visibility = Visibility.Collapsed,
                CmdValue = "qbw:printcrmemo",
                Connect2Bridge = ProxyToQBForms,
            };

            // Sets both Label and Header and uses the MenuCmd type with the plain name
            // "TransHistory" instead of a "qbw:" command.
            _dataCollection[StringResources.KeyTxnHistoryOlbAppPayMenuItem] = new MenuItemData
            {
                Label = StringResources.LabelTxnHistButton,
                Header = StringResources.LabelTxnHistButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/Rbn_transactionhistory20.ico", UriKind.Relative),
                Type = ControlType.MenuCmd,
                CmdValue = "TransHistory",
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.TransactionHistoryTooltip,
                ToolTipTitle = StringResources.LabelTxnHistButton,
            };

            // Menu-only entry with no tooltip set, running a "qbw:" command.
            _dataCollection[StringResources.KeyOnlinePayReceiptOlbAppPayMenuItem] = new MenuItemData
            {
                Header = StringResources.LabelProcessPayReceiptButton,
                Type = ControlType.QBCmd,
                CmdValue = "qbw:onlinepmtreceipt",
                Connect2Bridge = ProxyToQBForms,
            };

            // Starts collapsed like the print-credit-memo item. It is a TxnBtn that uses its own
            // key as CmdValue.
            _dataCollection[StringResources.KeyEnablePaymentButton] = new ButtonData
            {
                Label = StringResources.LabelEnablePaymentButton,
                Visibility = Visibility.Collapsed,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_EnablePayment_20.ico", UriKind.Relative),
                Type = ControlType.TxnBtn,
                CmdValue = StringResources.KeyEnablePaymentButton,
                Connect2Bridge = ProxyToQBForms,
                ToolTipDescription = StringResources.ToolTipEnablePaymentdesc,
                ToolTipTitle = StringResources.LabelEnablePaymentButton,
            };

        }
    }
}
