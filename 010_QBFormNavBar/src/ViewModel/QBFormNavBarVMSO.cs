/*
 * Extends QBFormNavBarVMBase for the SO form and adds three controls looked up by resource key. It
 * reacts to semicolon-separated key=value strings. UpdateData reads each pair as a flag, where
 * zero is false and any other number is true, to set the email and print checkboxes and the
 * mark-as button's label, tooltip and enabled state, then hands the whole string to the base
 * class. UpdatePreference uses the same format to show or collapse the create-PO button and the
 * sorted pick list item.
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
    public class QBFormNavBarVMSO : QBFormNavBarVMBase
    {
        public QBFormNavBarVMSO(BaseRibbonControl val)
            : base(val)
        { }

        /// <summary>
        /// Each get looks the control up again by key, so no reference is held here; the other two
        /// properties work the same way.
        /// </summary>
        public ControlData PrintPickList
        {
            get { return this.c.getControlDataObj(StringResources.KeyPrnPickListButton); }
        }

        public ControlData PrintSortedPickList
        {
            get { return this.c.getControlDataObj(StringResources.KeyPrnSortedPickListButton); }
        }

        public ControlData IPDSO
        {
            get { return this.c.getControlDataObj(StringResources.KeyIPDSOButton); }
        }

        /// <summary>
        /// For "email=1;closed=0;" the split gives "email=1", "closed=0" and a trailing empty
        /// piece, which is skipped, so the email checkbox is checked and the mark-as button gets
        /// the close label. Unknown keys are ignored, and matching is case-sensitive, so "disabled"
        /// would not match "Disabled".
        /// </summary>
        public override void UpdateData(string propertyStr)
        {
            string[] keys = propertyStr.Split(';');
            string[] keyvalues;
            bool value = false;
            // Cast once before the loop; the as cast yields null when the control is not a button,
            // and the closed and Disabled cases then do nothing.
            ButtonData markAsButton = this.MarkAs as ButtonData;
            foreach (string s in keys)
            {
                keyvalues = s.Split('=');
                // Skips empty pieces and any piece without exactly one '=', such as "a=1=2" or
                // "email".
                if (s.Length == 0 || keyvalues.Length != 2)
                {
                    continue;
                }
                // short.Parse throws on text that is not a whole number or lies outside
                // -32768..32767, which aborts the whole update including the base call; "2" and
                // "-1" both count as true.
                value = (short.Parse(keyvalues[1]) == 0 ? false : true);
                switch (keyvalues[0])
                {
                    case "email":
                        CheckBoxData emailLaterCheckBox = this.EmailLater as CheckBoxData;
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
                    case "closed":
                        if (markAsButton != null)
                        {
                            // A closed form gets the reopen label and tooltip, an open one the
                            // close label and tooltip; both tooltips fill the form name into a
                            // format string.
                            if (value)
                            {
                                markAsButton.Label = StringResources.LabelMarkAsOpenButton;
                                markAsButton.ToolTipDescription = string.Format(StringResources.MarkAsOpenTooltip, StringResources.FormNameSO);
                            }
                            else
                            {
                                markAsButton.Label = StringResources.LabelMarkAsCloseButton;
                                markAsButton.ToolTipDescription = string.Format(StringResources.MarkAsCloseTooltip, StringResources.FormNameSO);
                            }
                        }
                        break;
                    case "Disabled":
                        if (markAsButton != null)
                        {
                            if (value)
                            {
                                markAsButton.IsEnabled = false;
                            }
                            else
                            {
                                markAsButton.IsEnabled = true;
                            }
                        }
                        break;

                    default:
                        break;
                }
            }

            // The base class receives the unchanged string after the local controls have been set.
            base.UpdateData(propertyStr);
        }

        /// <summary>
        /// Unlike UpdateData, this does not pass the string on to the base class.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            ButtonData createPOButton = this.CreatePO as ButtonData;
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
                switch (keyvalues[0])
                {
                    case "purchaseorder":
                        // The inner if-else is the whole body of this null check, so a control
                        // that is not a button keeps its visibility; zero collapses the button and
                        // nonzero shows it.
                        if (createPOButton != null)
                            if (!value)
                            {
                                createPOButton.Visibility = Visibility.Collapsed;
                            }
                            else
                            {
                                createPOButton.Visibility = Visibility.Visible;
                            }
                        break;
                    case "sortedpicklist":
                        MenuItemData printSortedPickListMenuItem = this.PrintSortedPickList as MenuItemData;
                        if (printSortedPickListMenuItem != null)
                            if (value)
                                printSortedPickListMenuItem.Visibility = Visibility.Visible;
                            else
                                printSortedPickListMenuItem.Visibility = Visibility.Collapsed;
                        break;

                    default:
                        break;
                }
            }
        }
    }
}
