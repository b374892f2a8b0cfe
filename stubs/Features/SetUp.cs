// Stand-in for the host's set-up windows and view models (namespace SetUp) that 007 opens and fills:
// the set-up window, the quick set-up dialog, and the view models holding what the host sets.
using System;
using System.Windows;

namespace SetUp
{
    public class SetupWindowMain : Window
    {
        public SetupWindowMain(bool launchQBPadLater, bool launchImportLeads = false)
        {
            LaunchQBPadLater = launchQBPadLater;
            LaunchImportLeads = launchImportLeads;
        }

        public bool LaunchQBPadLater { get; }
        public bool LaunchImportLeads { get; }
        public IntPtr QBParent { get; set; }
    }
}

namespace SetUp.Windows
{
    public class ESIMainUserControl : Window
    {
        public ESIMainUserControl(IntPtr parent) { Parent = parent; }
        /// <summary>
        /// This hides FrameworkElement.Parent. Code that holds the object as a Window or
        /// FrameworkElement still reads WPF's logical parent, not this handle.
        /// </summary>
        public new IntPtr Parent { get; }
    }
}

namespace SetUp.Commands
{
    public class ExecutedCommandEventArgs : EventArgs { }
}

namespace SetUp.ViewModel
{
    using SetUp.Commands;

    public class QuickSetupViewModel
    {
        public static QuickSetupViewModel Instance { get; } = new QuickSetupViewModel();
        public string ADRContent { get; set; }
        public string SKU { get; set; }
        public string flavor { get; set; }
        public string defaultFilePath { get; set; }
        public string defaultCountry { get; set; }
        public bool showWarn { get; set; }
    }

    public class SetUpTasksWPFViewModel
    {
        public static SetUpTasksWPFViewModel Instance { get; } = new SetUpTasksWPFViewModel();
        public event EventHandler<ExecutedCommandEventArgs> SetUpTasksWPFCommandExecuted;
        public event RoutedEventHandler SetupTasksLoadDataExecuted;
        public event RoutedEventHandler SetupInitPositionExecuted;
        public int Customers { get; private set; }
        public int Vendors { get; private set; }
        public int Employees { get; private set; }
        public int BankAccounts { get; private set; }
        public int CreditCardAccounts { get; private set; }
        public int ServiceItems { get; private set; }
        public int NonInventoryItems { get; private set; }
        public int InventoryItems { get; private set; }
        public string contactNameXML { get; set; }
        public string accntNameXML { get; set; }
        public string qbItemsXML { get; set; }
        public int StartX { get; set; }
        public int StartY { get; set; }
        public int SWidth { get; set; }
        public int SHeight { get; set; }

        public void setContacts(int customers, int vendors, int employees)
        {
            Customers = customers;
            Vendors = vendors;
            Employees = employees;
        }

        public void setAccounts(int bankAccounts, int ccAccounts)
        {
            BankAccounts = bankAccounts;
            CreditCardAccounts = ccAccounts;
        }

        public void setItems(int serv, int nonInv, int inv)
        {
            ServiceItems = serv;
            NonInventoryItems = nonInv;
            InventoryItems = inv;
        }
    }
}
