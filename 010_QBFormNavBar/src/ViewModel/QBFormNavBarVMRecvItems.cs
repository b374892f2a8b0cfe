/*
 * Ribbon view model that the factory builds for FORM_GENERIC. Its properties fetch enter bill,
 * receive item and print stock entries from c, and its two update methods read semicolon-separated
 * name=value strings. UpdatePreference and UpdateData both accept only print and stocklist and set
 * the visibility of the Print and PrnStock menu items, so whichever runs last decides what is
 * shown. Any other well-formed name throws ArgumentException, while empty and malformed segments
 * are still skipped. Neither method calls the base class.
 */
namespace QBFormNavBar.ViewModel
{
    using System;
    using System.Windows;
    using QBFormNavBar.Model;
    using QBFormNavBar.Properties;

    /// <summary>
    /// Defines the <see cref="QBFormNavBarVMRecvItems" />.
    /// </summary>
    public class QBFormNavBarVMRecvItems : QBFormNavBarVMBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QBFormNavBarVMRecvItems"/>
        /// class.
        /// </summary>
        /// <param name="val">The <see cref="BaseRibbonControl"/>.</param>
        public QBFormNavBarVMRecvItems(BaseRibbonControl val)
            : base(val)
        {
        }

        /// <summary>
        /// Gets the Select EnterBill Button.
        /// </summary>
        public ControlData EnterBill
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyEnterBillButton);
            }
        }

        /// <summary>
        /// Gets the IPD Get Items Button.
        /// </summary>
        public ControlData IPDReceiveItem
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyIPDReceiveItemButton);
            }
        }

        /// <summary>
        /// Gets the PrnStock Button.
        /// </summary>
        public ControlData PrnStock
        {
            get
            {
                return this.c.getControlDataObj(StringResources.KeyPrnStockButton);
            }
        }

        /// <summary>
        /// The UpdatePreference.
        /// </summary>
        /// <param name="propertyStr">The propertyStr<see cref="string"/>.</param>
        public override void UpdatePreference(string propertyStr)
        {
            ButtonData selectPOBtn = SelectPO as ButtonData;
            ButtonData selectTimeBtn = EnterTime as ButtonData;

            string[] prefArr = propertyStr.Split(';');
            bool preference = false;
            // Both menu variables are assigned inside their case before use, so each case looks up
            // its entry only when its name appears.
            MenuItemData printMenu;
            MenuItemData prnStockMenu;

            foreach (string allPref in prefArr)
            {
                string[] value = allPref.Split('=');
                if (allPref.Length == 0 || value.Length != 2)
                {
                    continue;
                }

                // Example: "print=0;stocklist=1" collapses Print and shows PrnStock. Adding "x=1"
                // after them throws once it is reached, with those two changes already made.
                preference = short.Parse(value[1]) == 0 ? false : true;

                switch (value[0])
                {
                    case "print":
                        printMenu = Print as MenuItemData;
                        if (printMenu == null)
                            break;

                        if (preference)
                        {
                            printMenu.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            printMenu.Visibility = Visibility.Collapsed;
                        }

                        break;

                    case "stocklist":
                        // Skipped when PrnStock is not a MenuItemData, although the property is
                        // declared as ControlData.
                        prnStockMenu = PrnStock as MenuItemData;
                        if (prnStockMenu == null)
                            break;

                        if (preference)
                        {
                            prnStockMenu.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            prnStockMenu.Visibility = Visibility.Collapsed;
                        }

                        break;

                    // Unlike the other ribbon view models here, an unknown name is an error, so
                    // callers must send only print and stocklist to this class.
                    default:
                        throw new ArgumentException("QBFormNavBarVMRecvItems:UpdatePreference invalid argument");
                }
            }
        }

        /// <summary>
        /// The UpdateData.
        /// </summary>
        /// <param name="propertyStr">The propertyStr<see cref="string"/>.</param>
        public override void UpdateData(string propertyStr)
        {
            // Trailing or doubled semicolons are harmless because empty segments are skipped
            // before the switch, but a value such as "print=yes" makes short.Parse throw
            // FormatException.
            string[] prefArr = propertyStr.Split(';');
            bool state = false;
            
            MenuItemData printMenu;
            MenuItemData prnStockMenu;
            foreach (string allPref in prefArr)
            {
                string[] value = allPref.Split('=');
                if (allPref.Length == 0 || value.Length != 2)
                {
                    continue;
                }

                state = short.Parse(value[1]) == 0 ? false : true;
                switch (value[0])
                {
                    case "print":
                        printMenu = Print as MenuItemData;
                        if (printMenu == null)
                            break;

                        // Zero collapses the item and any other value shows it, the same mapping
                        // UpdatePreference uses.
                        if (state == false)
                        {
                            printMenu.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            printMenu.Visibility = Visibility.Visible;
                        }

                        break;

                    case "stocklist":
                        prnStockMenu = PrnStock as MenuItemData;
                        if (prnStockMenu == null)
                            break;

                        if (state == false)
                        {
                            prnStockMenu.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            prnStockMenu.Visibility = Visibility.Visible;
                        }

                        break;

                    // Throws rather than ignoring the pair, so an unknown name in the data string
                    // ends processing midway.
                    default:
                        throw new ArgumentException("QBFormNavBarVMRecvItems:UpdateData invalid argument");
                }
            }
        }
    }
}
