/*
 * Ribbon view model that handles semicolon-separated name=value strings. UpdateData sets whether
 * SelectPO is enabled from the selectPO pair. UpdatePreference shows or collapses SelectPO and
 * LaunchBET from the purchaseorder and ShowBETButton pairs. Values are parsed as short and any
 * nonzero value counts as true. Empty or malformed segments and unknown names are skipped, and the
 * string is not passed on to the base class.
 */
namespace QBFormNavBar.ViewModel
{
    using System;
    using QBFormNavBar.Model;
    using QBFormNavBar.Properties;
    using System.Windows.Controls;
    using System.Windows;

    /// <summary>
    /// Defines the <see cref="QBFormNavBarVMOlbCreditCard" />.
    /// </summary>
    public class QBFormNavBarVMOlbCreditCard : QBFormNavBarVMBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QBFormNavBarVMOlbCreditCard"/>
        /// class.
        /// </summary>
        /// <param name="val">The <see cref="BaseRibbonControl"/>.</param>
        public QBFormNavBarVMOlbCreditCard(BaseRibbonControl val)
            : base(val)
        {
        }

        /// <summary>
        /// The UpdateData.
        /// </summary>
        /// <param name="propertyStr">The propertyStr<see cref="string"/>.</param>
        public override void UpdateData(string propertyStr)
        {
            // Example: "selectPO=1;other=0" enables SelectPO and ignores the other pair. A
            // non-numeric or out-of-range value makes short.Parse throw and stops processing,
            // leaving earlier pairs applied.
            string[] statesArr = propertyStr.Split(';');
            bool state = false;
            foreach (string allStates in statesArr)
            {
                string[] value = allStates.Split('=');
                if (allStates.Length == 0 || value.Length != 2)
                {
                    continue;
                }

                state = short.Parse(value[1]) == 0 ? false : true;

                switch (value[0])
                {
                    case "selectPO":
                        ButtonData selectPOBtn = SelectPO as ButtonData;
                        if (selectPOBtn != null)
                        {
                            selectPOBtn.IsEnabled = state;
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
          // Cast once for the whole loop; a null result makes the purchaseorder case do nothing.
          ButtonData selectPOBtn = SelectPO as ButtonData;
            string[] prefArr = propertyStr.Split(';');
            bool preference = false;
            foreach (string allPref in prefArr)
            {
                string[] value = allPref.Split('=');
                if (allPref.Length == 0 || value.Length != 2)
                {
                    continue;
                }

                // Example: "purchaseorder=0;ShowBETButton=1" collapses SelectPO and shows
                // LaunchBET, each step skipped if its entry is not a ButtonData.
                preference = short.Parse(value[1]) == 0 ? false : true;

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

                    case "ShowBETButton":
                        // Looked up only when the ShowBETButton pair is present.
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
