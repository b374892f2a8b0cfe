/*
 * Extends QBFormNavBarVMBase for the WRCHK form and adds lookups for the pay-online checkboxes,
 * memo, check ordering, reorder reminder, LaunchBET and pay stub controls. UpdateData reads
 * semicolon-separated key=value pairs as flags and sets the enabled state, visibility, labels and
 * checked state of many controls. It also switches the batch print command between paycheck and
 * check printing, then passes the string to the base class. UpdatePreference uses the same format
 * for purchase order, time and LaunchBET visibility and for the simple start layout.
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
    public class QBFormNavBarVMWRCHK : QBFormNavBarVMBase
    {
        public QBFormNavBarVMWRCHK(BaseRibbonControl val)
            : base(val)
        { }

        /// <summary>
        /// Each of these properties looks its control up again by resource key on every get.
        /// </summary>
        public ControlData PayOnline
        {
            get { return this.c.getControlDataObj(StringResources.KeyPayOnlineCheckBox); }
        }

        public ControlData PayOnlineDD
        {
            get { return this.c.getControlDataObj(StringResources.KeyPayOnlineDDCheckBox); }
        }

        public ControlData PayOnlineDIS
        {
            get { return this.c.getControlDataObj(StringResources.KeyPayOnlineDISCheckBox); }
        }

        public ControlData IncludeMemo
        {
            get { return this.c.getControlDataObj(StringResources.KeyIncludeMemoCheckBox); }
        }

        public ControlData OrderChecks
        {
            get { return this.c.getControlDataObj(StringResources.KeyOrderChecksButton); }
        }

        public ControlData ReorderReminder
        {
            get { return this.c.getControlDataObj(StringResources.KeyReorderReminderButton); }
        }

        public ControlData LaunchBET
        {
            get { return this.c.getControlDataObj(StringResources.KeyBETButtonItem); }
        }

        public ControlData PayStub
        {
            get { return this.c.getControlDataObj(StringResources.KeyPrnPayStubButton); }
        }

        /// <summary>
        /// Sets the checked state only when the control is a CheckBoxData; any other control, or
        /// null, is left alone without error.
        /// </summary>
        private void SetCheckboxValue(ControlData ctrl, bool val)
        {
           if(ctrl is CheckBoxData)
            {
                (ctrl as CheckBoxData).IsChecked = val;
            }
        }

        /// <summary>
        /// The checkbox keys go through SetCheckboxValue, but most other cases dereference their
        /// control directly, so each control must be found or a NullReferenceException stops the
        /// update. Pairs apply in order, and keys not listed fall to default.
        /// </summary>
        public override void UpdateData(string propertyStr)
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
                // Any nonzero number means true and "0" means false; text that is not a number or
                // lies outside the short range throws.
                value = (short.Parse(keyvalues[1]) == 0 ? false : true);
                switch (keyvalues[0])
                {
                    case "duplicate":
                        this.Duplicate.IsEnabled = value;
                        break;
                    case "new":
                        this.New.IsEnabled = value;
                        break;
                    case "memorize":
                        this.Memorize.IsEnabled = value;
                        break;
                    case "void":
                        this.Void.IsEnabled = value;
                        break;
                    case "delete":
                        // Delete is shown or collapsed rather than enabled or disabled.
                        this.Delete.Visibility = (value) ? Visibility.Visible : Visibility.Collapsed; 
                        break;
                    case "email":
                        this.SetCheckboxValue(this.EmailLater, value);
                        break;
                    case "print":
                        this.SetCheckboxValue(this.PrintLater, value);
                        break;
                    case "payOnlineStateEnable":
                        this.PayOnline.IsEnabled = value;
                        break;
                    case "payOnlineDirectDepositEnable":
                        this.PayOnlineDD.IsEnabled = value;
                        break;
                    case "payOnlineDirectDiscoveryEnable":
                        this.PayOnlineDIS.IsEnabled = value;
                        break;
                    case "toBePrintedEnable":
                        this.PrintLater.IsEnabled = value;
                        break;
                    case "payOnlineText":
                        // A nonzero flag picks the OLB label for the pay-online checkbox, and zero
                        // picks the plain one.
                        this.PayOnline.Label = (value) ? StringResources.LabelPayOnlineOLBCheckBox : StringResources.LabelPayOnlineCheckBox;
                        break;
                    case "payOnlineStateCheck":
                        // The as cast gives null when the control is not a checkbox, and
                        // SetCheckboxValue then ignores it.
                        this.SetCheckboxValue(this.PayOnline as CheckBoxData, value);
                        break;
                    case "payOnlineDirectDepositCheck":
                        this.SetCheckboxValue(this.PayOnlineDD, value);
                        break;
                    case "payOnlineDirectDiscoveryCheck":
                        this.SetCheckboxValue(this.PayOnlineDIS, value);
                        break;
                    case "selectPO":
                        this.SelectPO.IsEnabled = value;
                        break;
                    case "timeBtn":
                        this.EnterTime.IsEnabled = value;
                        break;
                    case "payOnlineState":
                        this.PayOnline.Visibility = (value) ? Visibility.Visible : Visibility.Collapsed;
                        break;
                    case "payOnlineDirectDeposit":
                        this.PayOnlineDD.Visibility = (value) ? Visibility.Visible : Visibility.Collapsed;
                        break;
                    case "payOnlineDiscovery":
                        this.PayOnlineDIS.Visibility = (value) ? Visibility.Visible : Visibility.Collapsed;
                        break;
                    case "clearSplits":
                        this.ClearSplits.IsEnabled = value;
                        break;
                    case "printLater":
                        this.PrintLater.Visibility = (value) ? Visibility.Visible : Visibility.Collapsed;
                        break;
                    case "reCalc":
                        this.ReCalc.IsEnabled = value;
                        break;
                    case "payCheck":
                        // Only a nonzero flag acts: it points batch printing at the paycheck
                        // command and shows the pay stub button, while zero leaves both as they
                        // were.
                        if (value)
                        {
                            PrintBatch.CmdValue = "qbw:print_paychecks";
                            PayStub.Visibility = Visibility.Visible;                            
                         }
                        break;
                    case "check":
                        // If both payCheck and check are nonzero in one string, whichever comes
                        // later sets the print command and the pay stub visibility.
                        if (value)
                        {
                            PrintBatch.CmdValue = "qbw:check_print_from_menu";
                            PayStub.Visibility = Visibility.Collapsed;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Runs after all local keys, with the same unchanged string.
            base.UpdateData(propertyStr);
        }
        /// <summary>
        /// Only delegates to the base version; UpdatePreference reaches it through the simplestart
        /// key.
        /// </summary>
        public override void UpdateSimpleStartPref()
        {
            base.UpdateSimpleStartPref();
        }

        /// <summary>
        /// Matching is case-sensitive and the keys differ from UpdateData's, for example timebtn
        /// here against timeBtn there. The base UpdatePreference is not called.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            string[] keys = propertyStr.Split(';');
            string[] keyvalues;
            bool value = false;
            ButtonData launchBETButton;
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
                        this.SelectPO.Visibility = (value) ? Visibility.Visible : Visibility.Collapsed;
                        break;
                    case "timebtn":
                        this.EnterTime.Visibility = (value) ? Visibility.Visible : Visibility.Collapsed;
                        break;
                    case "simplestart":
                        // A zero value skips the call and changes nothing.
                        if (value)
                            this.UpdateSimpleStartPref();                        
                        break;
                    case "ShowBETButton":
                        launchBETButton = this.LaunchBET as ButtonData;
                        value = (short.Parse(keyvalues[1]) == 0 ? false : true);
                        // A lookup result that is not a button leaves the LaunchBET control as it
                        // was.
                        if (launchBETButton != null)
                        {
                            if (value)
                                launchBETButton.Visibility = Visibility.Visible;
                            else
                                launchBETButton.Visibility = Visibility.Collapsed;
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
