/*
 * Ribbon view model that the factory builds for FORM_PO. Its properties fetch entries such as
 * enter bills, item receipts, item list and open PO reports from c by StringResources key.
 * UpdateData applies a semicolon-separated string of name=value flags to the email and print
 * checkboxes and to the mark-as button, then passes the same string to base.UpdateData.
 */
namespace QBFormNavBar.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using QBFormNavBar.Model;
    using QBFormNavBar.Properties;

    /// <summary>
    /// Defines the <see cref="QBFormNavBarVMPO" />.
    /// </summary>
    public class QBFormNavBarVMPO : QBFormNavBarVMBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QBFormNavBarVMPO"/> class.
        /// </summary>
        /// <param name="val">The <see cref="BaseRibbonControl"/>.</param>
        public QBFormNavBarVMPO(BaseRibbonControl val)
            : base(val)
        {
        }

        /// <summary>
        /// Gets the EnterBillsButton.
        /// </summary>
        public ControlData EnterBills
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyEnterBillsButton);
            }
        }
        /// <summary>
        /// Gets the CreateItem Receipt Button.
        /// </summary>
        public ControlData CreateItemReceipt
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyCreateItemsRecieptButton);
            }
        }

        /// <summary>
        /// Gets the Select Item Receipt Button.
        /// </summary>
        public ControlData SelectItemReceipt
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeySelectItemsRecieptButton);
            }
        }

        /// <summary>
        /// Gets the Item List Button.
        /// </summary>
        public ControlData ItemList
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyItemListButton);
            }
        }

        /// <summary>
        /// Gets the Open PO Button.
        /// </summary>
        public ControlData OpenPO
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyOpenPOButton);
            }
        }

        /// <summary>
        /// Gets the Open PO by Job Button.
        /// </summary>
        public ControlData OpenPOByJob
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyOpenPOByJobButton);
            }
        }

        /// <summary>
        /// Gets the Purchase By Item Detail Button.
        /// </summary>
        public ControlData PurchaseByItemDetail
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyPurchaseByItemDetailButton);
            }
        }

        /// <summary>
        /// Gets the IPD PO Button.
        /// </summary>
        public ControlData IPDPO
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyIPDPOButton);
            }
        }

        /// <summary>
        /// The UpdateData.
        /// </summary>
        /// <param name="propertyStr">The propertyStr<see cref="string"/>.</param>
        public override void UpdateData(string propertyStr)
        {
            // Example: "closed=1;Disabled=0;print=1" relabels the button to mark as open, enables
            // it and checks PrintLater.
            string[] statesArr = propertyStr.Split(';');
            bool state = false;

            // Cast once before the loop so the closed and Disabled pairs act on the same button;
            // both skip their work when it is null.
            ButtonData markAsBtn = MarkAs as ButtonData;
            foreach (string allStates in statesArr)
            {
                string[] value = allStates.Split('=');
                if (allStates.Length == 0 || value.Length != 2)
                {
                    continue;
                }

                // Any nonzero value counts as true. short.Parse throws for text that is not a
                // number in short range, leaving earlier pairs applied and base.UpdateData
                // uncalled.
                state = short.Parse(value[1]) == 0 ? false : true;

                switch (value[0])
                {
                    // The email and print names set the checked state of the EmailLater and
                    // PrintLater checkboxes, skipped when the entry is not a CheckBoxData.
                    case "email":
                        CheckBoxData emailLaterBtn = EmailLater as CheckBoxData;
                        if (emailLaterBtn != null)
                        {
                            emailLaterBtn.IsChecked = state;
                        }

                        break;

                    case "print":
                        CheckBoxData printLaterBtn = PrintLater as CheckBoxData;
                        if (printLaterBtn != null)
                        {
                            printLaterBtn.IsChecked = state;
                        }

                        break;

                    // A closed PO offers to reopen: nonzero gives the mark as open label and
                    // tooltip, and zero the mark as close ones. Each tooltip is built by
                    // string.Format with the PO form name.
                    case "closed":
                        if (markAsBtn == null)
                            break;

                        if (state)
                        {
                            markAsBtn.Label = StringResources.LabelMarkAsOpenButton;
                            markAsBtn.ToolTipDescription = string.Format(StringResources.MarkAsOpenTooltip, StringResources.FormNamePO);
                        }
                        else
                        {
                            markAsBtn.Label = StringResources.LabelMarkAsCloseButton;
                            markAsBtn.ToolTipDescription = string.Format(StringResources.MarkAsCloseTooltip, StringResources.FormNamePO);
                        }

                        break;

                    // The flag is inverted: Disabled=1 turns the button off and Disabled=0 turns
                    // it on.
                    case "Disabled":
                        if (markAsBtn == null)
                            break;

                        if (state)
                        {
                            markAsBtn.IsEnabled = false;
                        }
                        else
                        {
                            markAsBtn.IsEnabled = true;
                        }

                        break;

                    default:
                        break;
                }
            }

            // Called after the loop, so the base class sees the controls already updated and gets
            // the full string, names handled here included.
            base.UpdateData(propertyStr);
        }
    }
}
