namespace LeftNavigationPane.EcoBox
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;

    using ManagedCommon.BusienssObjects;
    using LeftNavigationPane.LeftPaneCommon;
    using LeftNavigationPane.LeftPaneCommon.ViewModel;

    using ManagedCommon.Utils;

    public interface IEcoBoxOperations
    {
        /// <summary>
        /// This method decides whether the browser is in offline mode.
        /// </summary>
        /// <returns>bool type value indicating whether the browser is in offline mode.</returns>
        bool GetOfflineStatus();

        // <summary>
        /// This method handles the launch of web page in external browser. 
        /// </summary>
        /// <param name="data">data type is object to match the delegate command declaration. The string type wold work if set the string 
        /// type for delegate command.</param>
        void OnExecuteQbCommand(object data);

        // <summary>
        /// Initialize the ecobox webbrowser, when QuickBooks online is launching.
        /// </summary>
        /// <param name="url">The url which support the business and the code should launch to navigate.</param>
        bool InitializeOnline(string url);

        // <summary>
        /// Initialize the ecobox webbrowser, when QuickBooks offline is launching.
        /// </summary>
        /// <param name="htmlContent">The file path of html which support the business and the code should launch to navigate.</param>
        void InitializeOffline(string htmlContent);

        /// <summary>
        /// Displays the default ecobox window when called. When the onboarding screen is not 
        /// shown this method will bring the default ecobox window.
        /// </summary>
        void ShowDefaultEcobox();
    }
}
