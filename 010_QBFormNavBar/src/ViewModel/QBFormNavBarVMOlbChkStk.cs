/*
 * Ribbon view model that adds order checks and reorder reminder entries and reacts to two
 * semicolon-separated strings of name=value pairs. UpdateData only toggles the enabled state of
 * SelectPO and EnterTime and does not pass the string on to the base class. UpdatePreference shows
 * or collapses SelectPO, EnterTime and LaunchBET. In both methods a nonzero value means true,
 * unknown names are ignored, and segments that are empty or not a single name=value pair are
 * skipped.
 */
namespace QBFormNavBar.ViewModel
{
    using System;
    using QBFormNavBar.Model;
    using QBFormNavBar.Properties;
    using System.Windows.Controls;
    using System.Windows;

    /// <summary>
    /// Defines the <see cref="QBFormNavBarVMOlbChkStk" />.
    /// </summary>
    public class QBFormNavBarVMOlbChkStk : QBFormNavBarVMBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QBFormNavBarVMOlbChkStk"/>
        /// class.
        /// </summary>
        /// <param name="val">The <see cref="BaseRibbonControl"/>.</param>
        public QBFormNavBarVMOlbChkStk(BaseRibbonControl val)
            : base(val)
        {
        }

        /// <summary>
        /// Gets the Order Checks Button.
        /// </summary>
        public ControlData OrderChecks
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyOrderChecksButton);
            }
        }

        /// <summary>
        /// Gets the Reorder Reminder Button.
        /// </summary>
        public ControlData ReorderReminder
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyReorderReminderButton);
            }
        }

        /// <summary>
        /// The UpdateData.
        /// </summary>
        /// <param name="propertyStr">The propertyStr<see cref="string"/>.</param>
        public override void UpdateData(string propertyStr)
        {
            // Example: "selectPO=0;timeBtn=1" disables SelectPO and enables EnterTime. short.Parse
            // throws on a value that is not a number in short range, leaving earlier pairs
            // applied.
            string[] statesArr = propertyStr.Split(';');
            bool state = false;
            foreach (string allStates in statesArr)
            {
                string[] value = allStates.Split('=');
                if (allStates.Length == 0 || value.Length != 2)
                {
                    continue;
                }

                // Any nonzero value, negative ones included, enables the button; only 0 disables
                // it.
                state = short.Parse(value[1]) == 0 ? false : true;

                switch (value[0])
                {
                    // Each cast is checked, so an entry that is missing or not a ButtonData is
                    // passed over.
                    case "selectPO":
                        ButtonData selectPOBtn = SelectPO as ButtonData;
                        if (selectPOBtn != null)
                        {
                            selectPOBtn.IsEnabled = state;
                        }

                        break;

                    case "timeBtn":
                        ButtonData timeBtn = EnterTime as ButtonData;
                        if (timeBtn != null)
                        {
                            timeBtn.IsEnabled = state;
                        }

                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The UpdatePreference.
        /// </summary>
        /// <param name="propertyStr">The propertyStr<see cref="string"/>.</param>
        public override void UpdatePreference(string propertyStr)
        {
            // Both casts happen once before the loop, and the null checks in each case then skip a
            // missing button.
            ButtonData selectPOBtn = SelectPO as ButtonData;
            ButtonData timeBtn = EnterTime as ButtonData;

            string[] prefArr = propertyStr.Split(';');
            bool preference = false;
            foreach (string allPref in prefArr)
            {
                string[] value = allPref.Split('=');
                if (allPref.Length == 0 || value.Length != 2)
                {
                    continue;
                }

                preference = short.Parse(value[1]) == 0 ? false : true;

                // Names are compared case-sensitively, so the preference name timebtn here and the
                // data name timeBtn in UpdateData are distinct, and neither method accepts the
                // other's spelling.
                switch (value[0])
                {
                    case "purchaseorder":
                        if (selectPOBtn == null)
                            break;

                        if (preference)
                        {
                            selectPOBtn.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            selectPOBtn.Visibility = Visibility.Collapsed;
                        }

                        break;

                    case "timebtn":
                        if (timeBtn == null)
                            break;

                        if (preference)
                        {
                            timeBtn.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            timeBtn.Visibility = Visibility.Collapsed;
                        }

                        break;

                    case "ShowBETButton":
                        // LaunchBET is cast inside the case, so it is looked up only when this
                        // name appears.
                        var betBtn = LaunchBET as ButtonData;
                        preference = short.Parse(value[1]) == 0 ? false : true;
                        if (betBtn == null)
                            break;

                        if (preference)
                        {
                            betBtn.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            betBtn.Visibility = Visibility.Collapsed;
                        }

                        break;

                    default:
                        break;
                }
            }
        }
    }
}
