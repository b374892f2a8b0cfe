using System.Windows;

namespace IPPMessages
{
    /// <summary>
    /// The dialog offered when the online service cannot be reached: Retry or Skip. It closes with a true result
    /// either way; GetUserActon tells which was chosen.
    /// </summary>
    public partial class IPPStatusDisplay : Window
    {
        public enum UsrAction
        {
            ACT_SKIP = 0,
            ACT_RETRY
        }

        private UsrAction m_action = UsrAction.ACT_SKIP;

        public IPPStatusDisplay()
        {
            InitializeComponent();
        }

        /// <summary>True when the computer has no internet connection, not just the service.</summary>
        public bool InternetDown
        {
            set
            {
                txt_Message.Text = value
                    ? "Your computer is not connected to the internet. Check the connection and try again, or skip this step."
                    : "We could not reach the online service. You can try again now or skip this step.";
            }
        }

        public UsrAction GetUserActon()
        {
            return m_action;
        }

        private void btn_Retry_Click(object sender, RoutedEventArgs e)
        {
            m_action = UsrAction.ACT_RETRY;
            DialogResult = true;
        }

        private void btn_Skip_Click(object sender, RoutedEventArgs e)
        {
            m_action = UsrAction.ACT_SKIP;
            DialogResult = true;
        }
    }
}
